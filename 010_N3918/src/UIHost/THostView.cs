/*
 * Declares an empty host view class with only a parameterless constructor.
 */
using CPub;
using System.Windows.Forms;
using FenveDor;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using N3918.Host;

namespace N3918.UIHost
{
	public class THostView
	{
		public THostView()
		{
		}
	}
}
