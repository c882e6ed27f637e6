using System.Data;
using System.Reflection;
using FenveDor;
using N9000.Host;
using Xunit;

namespace N9000.Tests;

/// <summary>
/// Hardware configuration (TDevicesConfigAll, after the device-list dialog returns): the device
/// list's NB101 card is read from the device (firmware, channel, ratings 2106..2108) and written
/// to MC8K, MC8KChl, MC8KIP (with its type) and MCConfigChl; the communication board (SysID 0)
/// gets no card. Connect then finds the card from these tables.
/// </summary>
public class ConfigTests {
  [Fact]
  public void DeviceList_FillsTables_ConnectFindsCard() {
    using var env = new TestEnv();
    env.Connect();
    DataRow ip = (DataRow)Assert.Single(G_DBMain.AfxdmDBMain.OpenQrySQLDataTable("select * from MC8KIP").Rows);
    Assert.Equal(("127.0.0.1", env.Port, "NB101"), ((string)ip["LanHost"], System.Convert.ToInt32(ip["LanPort"]), (string)ip["DevLX"]));
    DataRow card = (DataRow)Assert.Single(G_DBMain.AfxdmDBMain.OpenQrySQLDataTable("select * from MC8K").Rows);
    Assert.Equal(1, System.Convert.ToInt32(card["SystemID"]));
    Assert.Equal(10.0, System.Convert.ToDouble(card["M_V"]));
    Assert.Equal(30.0, System.Convert.ToDouble(card["M_I"]));
    Assert.Equal("CH1", ((DataRow)Assert.Single(G_DBMain.AfxdmDBMain.OpenQrySQLDataTable("select * from MCConfigChl").Rows))["Caption"]);

    THostChlNB101 chl = Assert.IsType<THostChlNB101>(Assert.Single(env.Host.ChlList));
    Assert.Equal("CH1", chl.DevID.GetCaption());
    Assert.Equal(1, chl.FSysID);
  }

  /// <summary>
  /// Channel configuration (FormConfigChl with the NB101 page): the page lists the NB101 cards'
  /// channels with their saved names; OK stores an edited name in MCConfigChl, and the host takes
  /// it over (UpdateChlName).
  /// </summary>
  [Fact]
  public void ChannelConfig_SavesEditedName_HostTakesItOver() {
    using var env = new TestEnv();
    THostObj host = env.Connect();
    var form = new Config.FormConfigChl();
    form.EnabledEdit = !host.Connected;
    form.Show();
    var page = (Config.FrameConfigChlNB101)form.Controls.Find("FrameConfigChl0", true)[0];
    var table = (DataTable)typeof(Config.FrameConfigChlNB101).GetMethod("GetDataSource", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(page, null);
    DataRow row = (DataRow)Assert.Single(table.Rows);
    Assert.Equal("CH1", row["CCol_BName"]);
    row["CCol_BName"] = "Cell A";
    typeof(Config.FormConfigChl).GetMethod("btnOK_Click", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(form, new object[] { null, System.EventArgs.Empty });

    Assert.True(form.IsUpdate);
    host.UpdateChlName();
    Assert.Equal("Cell A", host.ChlList[0].DevID.GetCaption());
  }
}
