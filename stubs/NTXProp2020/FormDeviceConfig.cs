// Part of the stand-in for NTXProp2020 (see NTXProperty2020.cs): the device list dialog.
using System;
using System.Data;
using System.Windows.Forms;

namespace NTXProp2020
{
  /// <summary>
  /// 设备列表：添加、编辑、删除
  /// </summary>
  internal class FormDeviceConfig : Form
  {
    private DataGridView FGrid;
    private DataView FView;
    private bool FOnlyTXBoardEditIP;

    public string SelIP { get; private set; }

    public FormDeviceConfig(DataTable ATable, int ATXMode, bool AVisibleSysID, bool AOnlyTXBoardEditIP)
    {
      FOnlyTXBoardEditIP = AOnlyTXBoardEditIP;
      SelIP = "";
      Width = 640;
      Height = 360;
      StartPosition = FormStartPosition.CenterParent;

      // Only the devices of this dialog's kind (0 network, 1 serial) are shown; new rows take it.
      FView = new DataView(ATable, "TXMode = " + ATXMode, "", DataViewRowState.CurrentRows);
      FGrid = new DataGridView();
      FGrid.Dock = DockStyle.Fill;
      // Rows are added with the Add button (Mono's grid does not show rows added under its new-row line).
      FGrid.AllowUserToAddRows = false;
      FGrid.AllowUserToDeleteRows = true;
      FGrid.DataSource = FView;
      FGrid.CellBeginEdit += GridCellBeginEdit;
      Controls.Add(FGrid);

      FlowLayoutPanel P = new FlowLayoutPanel();
      P.Dock = DockStyle.Bottom;
      P.Height = 36;
      P.FlowDirection = FlowDirection.RightToLeft;
      Button BCancel = NewButton(P, "Cancel");
      BCancel.DialogResult = DialogResult.Cancel;
      Button BOK = NewButton(P, "OK");
      BOK.Click += BOKClick;
      NewButton(P, "Delete").Click += BDeleteClick;
      NewButton(P, "Add").Click += BAddClick;
      Controls.Add(P);
      AcceptButton = BOK;
      CancelButton = BCancel;

      FGrid.DataBindingComplete += delegate
      {
        string[] LShow = ATXMode == 1
          ? new string[] { "SystemID", "ComName", "Comboudrate", "ComCheck", "Version", "TXBoard" }
          : new string[] { "SystemID", "LanIP", "LanPort", "MAC", "Version", "TXBoard" };
        foreach (DataGridViewColumn C in FGrid.Columns)
        {
          C.Visible = Array.IndexOf(LShow, C.DataPropertyName) >= 0;
        }
        FGrid.Columns["SystemID"].Visible = AVisibleSysID;
      };
    }

    private static Button NewButton(Control AParent, string AText)
    {
      Button B = new Button();
      B.Text = AText;
      AParent.Controls.Add(B);
      return B;
    }

    private void GridCellBeginEdit(object sender, DataGridViewCellCancelEventArgs e)
    {
      if (!FOnlyTXBoardEditIP) return;
      if (FGrid.Columns[e.ColumnIndex].DataPropertyName != "LanIP") return;
      // Only a transmit board's IP may be edited.
      object V = FGrid.Rows[e.RowIndex].Cells["TXBoard"].Value;
      e.Cancel = !(V is bool) || !(bool)V;
    }

    private void BAddClick(object sender, EventArgs e)
    {
      FGrid.EndEdit();
      FView.Table.Rows.Add(FView.Table.NewRow());
    }

    private void BDeleteClick(object sender, EventArgs e)
    {
      DataGridViewRow R = FGrid.CurrentRow;
      if (R != null) ((DataRowView)R.DataBoundItem).Delete();
    }

    private void BOKClick(object sender, EventArgs e)
    {
      FGrid.EndEdit();
      DataGridViewRow R = FGrid.CurrentRow;
      if (R != null) SelIP = Convert.ToString(R.Cells["LanIP"].Value);
      DialogResult = DialogResult.OK;
    }
  }
}
