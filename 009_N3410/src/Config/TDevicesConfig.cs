/*
 * Device configuration for this instrument. ShowDlg runs the device dialog, can write a debug
 * device file, and then loads the device file. ReadInfo queries each card over its port to build
 * three channels with their voltage and current limits. _SaveCardListToDB writes the cards and
 * channels to the main database.
 */
using CPub;
using CSTX;
using N3410.APIInstrument;
using FenveDor;
using System;
using System.Globalization;
using System.Data;

namespace N3410.Config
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
			//0,正常 1,电压通道故障 2,实际为1升压板
			int LzTestNID;
			// Writes one item per device slot up to FDevMaxCount. ADevCount is passed by
			// reference, so item names continue from the caller's count: starting at 3 with two
			// slots gives Item3 and Item4.
			for (int i = 0; i < FDevMaxCount; i++)
			{
				LzItemNode = AItems.NodeNew("Item" + ADevCount.ToString());
				// LzTestNID is fixed at 1, so every item gets SystemID 1 and TXBoard false.
				LzTestNID = 1;
				LzItemNode.WriteInt("TXMode", TXMode);
				LzItemNode.WriteString("ComName", "COM" + Convert.ToString(i + 1));
				LzItemNode.WriteInt("Comboudrate", 115200);
				LzItemNode.WriteInt("ComCheck", 0);
				LzItemNode.WriteString("LanIP", "192.168.0." + Convert.ToString(FBeginIP + i));
				LzItemNode.WriteInt("LanPort", 7000);
				LzItemNode.WriteString("MAC", string.Format("34-10-00-00-{0}-00", LzTestNID));
				LzItemNode.WriteInt("SystemID", LzTestNID);
				LzItemNode.WriteString("Version", _GetDevStr());
				LzItemNode.WriteBool("TXBoard", LzTestNID == 0);
				ADevCount = ADevCount + 1;
			}
		}
		/// <summary>
		/// 读取模块详细通道的信息,并保存到对象中
		/// </summary>
		/// <param name="ACard"></param>
		protected override void ReadInfo(TN8KCard ACard)
		{
			TNTXPort LzCheckObj;
			int LzCount;
			double LzVer;
			int i, j;
			TN8KChl LzTN8KChl;
			double LzReadValue;

			LzReadValue = 0;
			LzCheckObj = new TNTXPort();
			try
			{
				if (!TCustomDevicesConfig.OpenTXPort(ACard, LzCheckObj))
				{
					return;
				}
				//电压，电流，功率
				LzCount = 3;
				//设置Chl数量
				ACard.ClearNode();
				// The nodes are rebuilt from scratch with addresses 1 to 3; the register reads
				// below use these addresses.
				for (i = 0; i < LzCount; i++)
				{
					ACard.AddNode().DevAddr = i + 1;
				}
				//设置版本号
				if (G_DebugInfo.DebugTXRun)
				{
					LzVer = TFuncDevicesConfig.ParseProgVer(ACard.XmlVerStr);
				}
				else
				{
					LzVer = TFuncDevicesConfig.ParseProgVer(LzCheckObj.ReadDevVersion());
				}
				ACard.ProgVer = LzVer.ToString();
				//单个通道参数解析
				for (j = 0; j < ACard.Nodes.Count; j++)
				{
					LzTN8KChl = ACard.Nodes[j] as TN8KChl;
					// Writes the channel address into register 1 before reading registers 8 and 9
					// for that channel.
					LzCheckObj.WriteInteger(1, LzTN8KChl.DevAddr);
					//Debug模式读入的字段数量没有200,直接跳过,使用默认参数
					LzCheckObj.ReadFloat(8, out LzReadValue);
					LzCheckObj.ReadFloat(8, out LzReadValue);
					if (G_DebugInfo.DebugTXRun)
					{
						LzReadValue = 999;
					}
					// Limits are kept to two decimals, so 12.3456 becomes 12.35. In debug mode
					// both limits are forced to 999.
					LzTN8KChl.MaxU = System.Math.Round(LzReadValue, 2);
					LzCheckObj.ReadFloat(9, out LzReadValue);
					if (G_DebugInfo.DebugTXRun)
					{
						LzReadValue = 999;
					}
					LzTN8KChl.MaxI = System.Math.Round(LzReadValue, 2);
				}
			}
			finally
			{
				// Runs on every exit, including the early return when the port fails to open.
				LzCheckObj.Free(false);
			}
		}
		/// <summary>
		/// 保存通道信息到数据库文件
		/// </summary>
		protected override void _SaveCardListToDB()
		{
			string LzSQL;
			TN8KCard LzN8KCard;
			DataTable LzData;
			DataRow LzDataRow;
			int LzPos;

			// For each card, a new MC8K row is appended to the result of the NID query and then
			// written back with UpdateDataTable.
			for (int i = 0; i < FCardList.Count; i++)
			{
				LzN8KCard = FCardList[i] as TN8KCard;
				//创建N8K表记录
				LzSQL = "select * from MC8K where NID=" + TDmDB.QuotedStr(LzN8KCard.NID);
				LzData = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(LzSQL);
				//创建N8K表记录
				LzDataRow = LzData.NewRow();
				LzN8KCard.WriteDataRow(LzDataRow);
				LzData.Rows.Add(LzDataRow);
				G_DBMain.AfxdmDBMain.UpdateDataTable(LzData, LzSQL);
				//创建分表
				LzPos = 1;
				for (int j = 0; j < LzN8KCard.Nodes.Count; j++)
				{
					TN8KChl LzN8KChl = LzN8KCard.Nodes[j] as TN8KChl;
					//创建上下限
					LzSQL = "insert into MC8KChl(CardID,NID,Address,M_U,M_I)Values(" + TDmDB.QuotedStr(LzN8KCard.NID) + "," + TDmDB.QuotedStr(LzN8KChl.GetNID()) + "," + Convert.ToString(LzN8KChl.DevAddr) + "," + Convert.ToString(LzN8KChl.MaxU, CultureInfo.InvariantCulture) + "," + Convert.ToString(LzN8KChl.MaxI, CultureInfo.InvariantCulture) + ")";
					G_DBMain.AfxdmDBMain.ExecSQL(LzSQL);
					LzSQL = "select * from MCConfigChl where ChlNID=" + TDmDB.QuotedStr(LzN8KChl.GetNID());
					DataTable LzData1 = G_DBMain.AfxdmDBMain.OpenQrySQLDataTable(LzSQL);
					// MCConfigChl rows are created only for channel NIDs not yet present. LzPos
					// gives the captions CH1, CH2 and so on by position within the card, and it
					// restarts for each card.
					if (LzData1.Rows.Count <= 0)
					{
						DataRow LzDataRow1 = LzData1.NewRow();
						LzN8KChl.WriteDataRow(LzDataRow1, string.Format("CH{0}", LzPos));
						LzData1.Rows.Add(LzDataRow1);
						G_DBMain.AfxdmDBMain.UpdateDataTable(LzData1, LzSQL);
					}
					LzPos++;
				}
			}
		}
		/// <summary>
		/// 显示参数设置用的对话框
		/// </summary>
		/// <param name="AIsConn"></param>
		/// <returns></returns>
		public override bool ShowDlg(bool AIsConn)
		{
			bool LzResult;
			//连接模式
			int LzTXMode;
			int LzShowResult;

			LzResult = false;
			LzTXMode = 0;
			if (AIsConn)
			{
				LzTXMode = 1;
			}
			//功能配置
			FBeginIP = 100;
			// FBeginIP and FDevMaxCount are read by _AddDevToDebugFile, so they are set before the
			// dialog and the debug-file step.
			FDevMaxCount = 2;
			string LzLX = TAppPublic.DevLXList;
			TTXCSProp.LangID = TAppPublic.LangID;
			LzShowResult = TTXCSProp.ShowDevices(LzLX, LzTXMode);
			//Debug模式下底板连接时,通道个数为0时读取DebugFile
			if ((LzShowResult == 1) && G_DebugInfo.DebugTXRun && GetDevicesCount() == 0)
			{
				CreateDebugFile();
			}
			if (LzShowResult == 1)
			{
				LoadDevicesFile();
				LzResult = true;
			}

			return LzResult;
		}
	}
}
