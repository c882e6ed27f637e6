namespace CPubBattery.Tests;

using System;
using System.Collections.Generic;
using CPubBattery.Host;
using CPubBattery.UIHost;
using FenveDor;
using Xunit;

/// <summary>
/// The NG list: the failed checks a module collects, shown one row each by FormNGCount.RefrashList.
/// Runs apart from the other window test: Mono's WinForms builds windows on one thread at a time.
/// </summary>
[Collection("Windows")]
public class FormNGCountTests {
  [Fact]
  public void RefrashList_ReplacesRowsWithChannelTimeAndValues() {
    TDevID id = new TDevID() { NID = "2-3" };
    TSliceZHRet ng = new TSliceZHRet() { DevID = id, SysTime = new DateTime(2024, 5, 6, 8, 9, 10), ValueLB = TSliceZHRetValueLB.CUR, ValueReal = 2.5, ValueSet = 1.5 };

    using (FormNGCount form = new FormNGCount()) {
      form.RefrashList(new List<TSliceZHRet>() { ng, ng });
      form.RefrashList(new List<TSliceZHRet>() { ng });

      Assert.Equal(1, form.Grid.RowCount);
      Assert.Equal("2-3", form.Grid.GetRowCellValue(0, "CCol_ChlName"));
      Assert.Equal("2024-05-06 08:09:10", form.Grid.GetRowCellValue(0, "CCol_SysTime"));
      Assert.StartsWith("2.5", (string)form.Grid.GetRowCellValue(0, "CCol_RealTime"));
      Assert.StartsWith("1.5", (string)form.Grid.GetRowCellValue(0, "CCol_SetTime"));
    }
  }
}
