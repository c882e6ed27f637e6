/*
 * Builds and stores the device configuration for this module: it writes simulated device entries
 * for a debug file, reads each card's program version and voltage and current limits over its TX
 * port, saves cards, channels and new channel configurations to the main database, and shows the
 * device dialog. ShowDlg sets FBeginIP and FDevMaxCount before anything else runs, and
 * _AddDevToDebugFile reads both. When G_DebugInfo.DebugTXRun is set, hardware readings are
 * replaced: the version comes from the card's XML string and both limits become 999.
 */
using CPub;
using CSTX;
using N3918.APIInstrument;
using FenveDor;
using System;
using System.Data;

namespace N3918.Config
{
	class TDevicesConfig : TCustomDevicesConfig
	{
		/// <summary>
		/// 添加模块到debug文件中
		/// </summary>
		/// <param name="AItems"></param>
		/// <param name="ADevCount"></param>
		protected override void _AddDevToDebugFile(TMyXmlNode AItems, ref int ADevCount)
		{
			TMyXmlNode LzItemNode;
			// One entry per slot, numbered on from ADevCount. With ShowDlg's values and ADevCount
			// 3 this writes Item3 on COM1 and Item4 on COM2, with last IP octets 100 and 101, a
			// fifth MAC group of 1 then 2 (unpadded), and ADevCount ends at 5.
			for (int i = 0; i < FDevMaxCount; i++)
			{
				LzItemNode = AItems.NodeNew("Item" + ADevCount.ToString());
				LzItemNode.WriteInt("TXMode", TXMode);
				LzItemNode.WriteString("ComName", "COM" + Convert.ToString(i + 1));
				LzItemNode.WriteInt("Comboudrate", 115200);
				LzItemNode.WriteInt("ComCheck", 0);
				LzItemNode.WriteString("LanIP", "192.168.0." + Convert.ToString(FBeginIP + i));
				LzItemNode.WriteInt("LanPort", 7000);
				LzItemNode.WriteString("MAC", string.Format("39-18-00-00-{0}-00", i + 1));
				LzItemNode.WriteInt("SystemID", 1);
				LzItemNode.WriteString("Version", _GetDevStr());
				LzItemNode.WriteBool("TXBoard", false);
				ADevCount = ADevCount + 1;
			}
		}
		/// <summary>
		/// 读取模块的版本和电压、电流上限; 每个模块一个通道
		/// </summary>
		/// <param name="ACard"></param>
		protected override void ReadInfo(TN8KCard ACard)
		{
			TNTXPort LzCheckObj;
			double LzReadValue;

			LzCheckObj = new TNTXPort();
			try
			{
				// If the port cannot be opened, the card keeps its previous channels and values;
				// the finally block still frees the port object.
				if (!TCustomDevicesConfig.OpenTXPort(ACard, LzCheckObj))
				{
					return;
				}
				// Each card is reset to exactly one channel, at address 1.
				ACard.ClearNode();
				ACard.AddNode().DevAddr = 1;
				//设置版本号
				if (G_DebugInfo.DebugTXRun)
				{
					ACard.ProgVer = TFuncDevicesConfig.ParseProgVer(ACard.XmlVerStr).ToString();
				}
				else
				{
					ACard.ProgVer = TFuncDevicesConfig.ParseProgVer(LzCheckObj.ReadDevVersion()).ToString();
				}
				// The device is read even in debug mode, and only the value is overridden
				// afterwards. Rounding keeps two decimals, e.g. 12.3456 becomes 12.35.
				LzCheckObj.ReadFloat(TNTXPort.C_RegAddr_f_MaxV, out LzReadValue);
				if (G_DebugInfo.DebugTXRun)
				{
					LzReadValue = 999;
				}
				ACard.M_V = Math.Round(LzReadValue, 2);
				LzCheckObj.ReadFloat(TNTXPort.C_RegAddr_f_MaxA, out LzReadValue);
				if (G_DebugInfo.DebugTXRun)
				{
					LzReadValue = 999;
				}
				ACard.M_I = Math.Round(LzReadValue, 2);
			}
			finally
			{
				LzCheckObj.Free(false);
			}
		}
		/// <summary>
		/// 保存通道信息到数据库文件: 每个模块一条MC8K记录, 每个通道一条MC8KChl记录;
		/// 通道配置(MCConfigChl)只为还没有配置的通道新建, 已设置的名称保留
		/// </summary>
		protected override void _SaveCardListToDB()
		{
			// The 1=0 filter returns no rows, only the column layout, so every card and channel
			// row below is a new insert. The config query loads all rows because they are needed
			// to find existing ChlNID values.
			const string CSQLCard = "select * from MC8K where 1=0";
			const string CSQLChl = "select * from MC8KChl where 1=0";
			const string CSQLConfig = "select * from MCConfigChl";
			DataTable LzCards = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(CSQLCard);
			DataTable LzChls = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(CSQLChl);
			DataTable LzConfig = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(CSQLConfig);
			// Counted before the loop, so the search below covers only rows loaded from the
			// database, not rows added during this save.
			int LzConfigCount = LzConfig.Rows.Count;

			for (int i = 0; i < FCardList.Count; i++)
			{
				TN8KCard LzN8KCard = FCardList[i];
				DataRow LzDataRow = LzCards.NewRow();
				LzN8KCard.WriteDataRow(LzDataRow);
				LzCards.Rows.Add(LzDataRow);
				for (int j = 0; j < LzN8KCard.Nodes.Count; j++)
				{
					TN8KChl LzN8KChl = LzN8KCard.Nodes[j];
					LzDataRow = LzChls.NewRow();
					LzDataRow["CardID"] = LzN8KCard.NID;
					LzDataRow["NID"] = LzN8KChl.GetNID();
					LzDataRow["Address"] = LzN8KChl.DevAddr;
					LzChls.Rows.Add(LzDataRow);
					bool LzHasConfig = false;
					for (int k = 0; k < LzConfigCount; k++)
					{
						LzHasConfig = LzHasConfig || Convert.ToString(LzConfig.Rows[k]["ChlNID"]) == LzN8KChl.GetNID();
					}
					// New channels are named CH1, CH2 and so on in card order.
					if (!LzHasConfig)
					{
						LzDataRow = LzConfig.NewRow();
						LzN8KChl.WriteDataRow(LzDataRow, string.Format("CH{0}", i + 1));
						LzConfig.Rows.Add(LzDataRow);
					}
				}
			}
			// Written in card, channel, config order, after all rows are built.
			G_DBMain.AfxdmDBMain.UpdateDataTable(LzCards, CSQLCard);
			G_DBMain.AfxdmDBMain.UpdateDataTable(LzChls, CSQLChl);
			G_DBMain.AfxdmDBMain.UpdateDataTable(LzConfig, CSQLConfig);
		}
		/// <summary>
		/// 显示参数设置用的对话框
		/// </summary>
		/// <param name="AIsConn"></param>
		/// <returns></returns>
		public override bool ShowDlg(bool AIsConn)
		{
			bool LzResult = false;
			int LzTXMode = 0;
			if (AIsConn)
			{
				LzTXMode = 1;
			}
			FBeginIP = 100;
			FDevMaxCount = 2;
			TTXCSProp.LangID = TAppPublic.LangID;
			int LzShowResult = TTXCSProp.ShowDevices(TAppPublic.DevLXList, LzTXMode);
			//Debug模式下底板连接时,通道个数为0时读取DebugFile
			if ((LzShowResult == 1) && G_DebugInfo.DebugTXRun && GetDevicesCount() == 0)
			{
				// With no devices in debug mode, a debug file is generated before LoadDevicesFile
				// runs.
				CreateDebugFile();
			}
			// Only a dialog result of 1 loads the devices and returns true; any other value
			// returns false without loading.
			if (LzShowResult == 1)
			{
				LoadDevicesFile();
				LzResult = true;
			}
			return LzResult;
		}
	}
}
