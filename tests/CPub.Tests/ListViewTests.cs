/*
 * Tests FrameCustomListViewTL through a small subclass. The subclass binds a two-column DataTable,
 * sets a caption and alignment by column index, and raises the selection event when the grid's
 * focus changes. The test focuses a node, then checks the value the event carried, the focused
 * cell and the column settings.
 */
namespace CPub.Tests;

using System.Data;
using DevExpress.Utils;
using Xunit;

/// <summary>
/// FrameCustomListViewTL: the modules' channel list binds a table by column position and reports
/// the focused channel through OnMySelectedItem.
/// </summary>
[Collection("AppPath")]
public class ListViewTests {
  /// <summary>A channel list as the modules' FrameHostListView derives it.</summary>
  private class TListView : FrameCustomListViewTL {
    public TListView() {
      DataTable dt = new DataTable("ChlList");
      dt.Columns.Add("CCol_Index", typeof(int));
      dt.Columns.Add("CCol_ChlName", typeof(string));
      dt.Rows.Add(0, "CH1");
      dt.Rows.Add(1, "CH2");
      // Grid columns are matched to table columns by position, so the field names are assigned in
      // table order before DataSource is set.
      for (int i = 0; i < dt.Columns.Count; i++) {
        Grid.Columns[i].FieldName = dt.Columns[i].ColumnName;
      }
      Grid.DataSource = dt;
      // Column 1 gets caption "通道名称" and width 90; the test also expects it to be visible, and
      // alignment code 2 to give HorzAlignment.Far.
      _SetColumn(1, "通道名称", 90);
      _SetAlign(1, 2);
      // A null node is skipped; otherwise the column 1 value, the channel name, is handed on, so
      // focusing node 1 reports "CH2".
      Grid.FocusedNodeChanged += (s, e) => {
        if (e.Node != null) {
          DoSelectedItem(Grid.GetRowCellValue(e.Node, Grid.Columns[1]));
        }
      };
    }

    public DataTable Table { get { return GetDataSource(); } }

    /// <summary>
    /// Column 0 holds the row index, so with node 1 focused this returns 1.
    /// </summary>
    public object FocusedIndex() {
      return GetFocusedCellValue(0);
    }
  }

  [Fact]
  public void FocusingARow_ReportsItsChannel_AndTheFocusedCell() {
    TListView lv = new TListView();
    object selected = null;
    lv.OnMySelectedItem += (s, e) => selected = e.Selected;

    lv.Grid.FocusedNode = lv.Grid.Nodes[1];

    Assert.Equal("CH2", selected);
    Assert.Equal(1, lv.FocusedIndex());
    Assert.Equal(2, lv.Table.Rows.Count);
    Assert.Equal("通道名称", lv.Grid.Columns[1].Caption);
    Assert.Equal(90, lv.Grid.Columns[1].Width);
    Assert.True(lv.Grid.Columns[1].Visible);
    Assert.Equal(HorzAlignment.Far, lv.Grid.Columns[1].AppearanceCell.TextOptions.HAlignment);
    // With nothing selected GetSelection returns null; setting MultiSelect sets the grid's own
    // option.
    Assert.Null(lv.GetSelection());
    lv.MultiSelect = true;
    Assert.True(lv.Grid.OptionsSelection.MultiSelect);
  }
}
