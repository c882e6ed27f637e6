/*
 * Keeps a grid of true/false flags with the same shape as a source table and paints flagged grid
 * cells in red. _InitOVDt must run first to build the flags, all false; EvtCustomDrawCell then
 * checks each drawn cell through GetCellOV.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Views.Base;

namespace N1200.UIHost
{
	class THostPageView
	{
		DataTable FOVdt;
		public DataTable OVdt { get { return FOVdt; } }

		public void _InitOVDt(DataTable Adt)
		{
			FOVdt = new DataTable("ChlListOV");

			for (int i = 0; i < Adt.Columns.Count; i++)
				FOVdt.Columns.Add(Adt.Columns[i].ColumnName, typeof(bool));
			for (int i = 0; i < Adt.Rows.Count; i++)
			{
				DataRow r = FOVdt.NewRow();
				for (int c = 0; c < FOVdt.Columns.Count; c++)
					r[c] = false;
				FOVdt.Rows.Add(r);
			}
			
		}

		public bool GetCellOV(int ARow, int ACol)
		{
			bool ret = false;
			// An index out of range, or a call before _InitOVDt, throws and is caught, so the cell
			// reads as false.
			try { ret = Convert.ToBoolean(FOVdt.Rows[ARow][ACol]); }
			catch {}
			return ret;
		}


		public void EvtCustomDrawCell(object sender, RowCellCustomDrawEventArgs e)
		{
			// The grid row handle is used directly as the flag row index.
			if (GetCellOV(e.RowHandle, e.Column.AbsoluteIndex)) // 셀이 OV인 경우 
				e.Appearance.ForeColor = Color.Red;
		}
	}
}
