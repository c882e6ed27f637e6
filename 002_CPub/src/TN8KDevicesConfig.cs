/*
 * Turns device version strings into numbers and loads device cards from an XML configuration file
 * into a card list that is then written to the database. LoadDevicesFile clears the list and reads
 * Head/ItemCount and each ItemN under Items. It skips items that are flagged as TX boards,
 * recognised by IsTXB, or listed in the SysID ignore list, and fills a TN8KCard for the rest. It
 * then calls ReadInfo on each card and finally SaveDBList, which rebuilds the MC8K tables inside
 * one transaction. Subclasses supply the device-specific hooks, whose base versions do nothing,
 * return false or return true, and CreateDebugFile writes a matching XML file from the
 * _AddDevToDebugFile hook.
 */
using System;
using System.IO;

using FenveDor;
using CSTX;

namespace CPub
{
	public static class TFuncDevicesConfig
	{
		/// <summary>
		/// Tries three string layouts in turn and moves to the next only while the result is not
		/// positive; null or empty input gives 0, and so does a string none of the layouts can
		/// read.
		/// </summary>
		public static double ParseProgVer(string AVerStr)
		{
			double Result = 0;
			if (string.IsNullOrEmpty(AVerStr))
			{
				return Result;
			}
			try
			{
				Result = _ParseProgVer1(AVerStr);
				if (Result <= 0)
				{
					Result = _ParseProgVer2(AVerStr);
				}
				if (Result <= 0)
				{
					Result = _ParseProgVer3(AVerStr);
				}
			}
			catch
			{
			}
			return Result;
		}

		/// <summary>
		/// Trims '#' and NUL from both ends, splits on '_', takes the last part, drops everything
		/// up to and including the first 'S' (nothing is dropped when there is no 'S', since -1+1
		/// is 0), then trims 'R' and 'D'; e.g. "N8000_H1.000S1.000D" gives "1.000", which is 1.0.
		/// </summary>
		private static double _ParseProgVer1(string AVerStr)
		{
			double Result = 0;
			try
			{
				int n;
				char[] fa1 = new char[]{'#','\0'};
				string fa2 = AVerStr.Trim(fa1);
				char[] fa3 = new char[]{'_'};
				string[] fa4 = fa2.Split(fa3);
				if ( fa4.Length > 1 )
				{
					string fa5 = fa4[fa4.Length-1];
					n = fa5.IndexOf('S') + 1;
					string fa6 = fa5.Substring(n);
					char[] fa71 = new char[]{'R','D'};
					fa6 = fa6.Trim(fa71);
					Result = Convert.ToDouble(fa6);
				}
			}
			catch
			{
			}
			return Result;
		}

		/// <summary>
		/// Same steps as _ParseProgVer1 but on the third part, so it needs at least two
		/// underscores; e.g. "A_B_S2.5R" gives "2.5", which is 2.5.
		/// </summary>
		private static double _ParseProgVer2(string AVerStr)
		{
			double Result = 0;
			try
			{
				int n;
				char[] fa1 = new char[]{'#','\0'};
				string fa2 = AVerStr.Trim(fa1);
				char[] fa3 = new char[]{'_'};
				string[] fa4 = fa2.Split(fa3);
				if ( fa4.Length > 2 )
				{
					string fa5 = fa4[2];
					n = fa5.IndexOf('S') + 1;
					string fa6 = fa5.Substring(n);
					char[] fa71 = new char[]{'R','D'};
					fa6 = fa6.Trim(fa71);
					Result = Convert.ToDouble(fa6);
				}
			}
			catch
			{
			}
			return Result;
		}

		/// <summary>
		/// Uses the second part and, when it holds two dots, cuts it at the second one; e.g.
		/// "X_S1.2.3D" gives "1.2.3", cut to "1.2", which is 1.2.
		/// </summary>
		private static double _ParseProgVer3(string AVerStr)
		{
			double Result = 0;
			try
			{
				int n, l;
				char[] fa1 = new char[]{'#','\0'};
				string fa2 = AVerStr.Trim(fa1);
				char[] fa3 = new char[]{'_'};
				string[] fa4 = fa2.Split(fa3);
				if ( fa4.Length > 1 )
				{
					string fa5 = fa4[1];
					n = fa5.IndexOf('S') + 1;
					string fa6 = fa5.Substring(n);
					char[] fa71 = new char[]{'R','D'};
					fa6 = fa6.Trim(fa71);
					n = fa6.IndexOf('.');
					if ( n >= 0 )
					{
						// The search starts just after the first dot and runs to the end of the
						// string.
						l = fa6.IndexOf('.', n+1, fa6.Length-n-1);
						if ( l >= 0 )
						{
							fa6 = fa6.Substring(0, l);
						}
					}
					Result = Convert.ToDouble(fa6);
				}
			}
			catch
			{
			}
			return Result;
		}
	}
	
	/// <summary>
	/// 读取配置文件 借助 ReadInfo()读取设备参数.
	/// 调试设备（生成调试配置文件）.
	/// 对配置文件与设备参数进行读取，并生成TN8KCard对象.
	/// </summary>

	public class TCustomDevicesConfig
	{
		/// <summary>
		/// ClearCard frees each card and then empties this list.
		/// </summary>
		protected TN8KCardList FCardList;

    	public TN8KCardList CardList {
    		get{
    			return FCardList;
    		}
    	}

        public int TXMode { get; set; }	

		/// <summary>
		/// When true, _DeleteMC8K also empties MCConfigChl.
		/// </summary>
		protected bool DeleteMCConfigChl;
		
		/// <summary>
		/// Distinct "host:port" or "COM:baud" strings built by SaveDBList; the list is created the
		/// first time it is needed.
		/// </summary>
		protected FenveDor.TStringList FMC8KIPStrList;

		/// <summary>
		/// SysIDs that LoadDevicesFile skips; nothing in this class adds to it, and subclasses
		/// reach it through the protected getter.
		/// </summary>
		private System.Collections.Generic.List<int> FSysIDIgnoreList;

		protected System.Collections.Generic.List<int> SysIDIgnoreList {
			get{
				return FSysIDIgnoreList;
			}
		}

		public int LangID { get;set;}
		protected int FBeginIP = 1;
		protected int FDevMaxCount = 1;

        /// <summary>
        /// 构造函数
        /// </summary>
		public TCustomDevicesConfig()
		{
			FCardList = new TN8KCardList();
			FSysIDIgnoreList = new System.Collections.Generic.List<int>();
		}

        /// <summary>
        /// 释放
        /// </summary>
		public void Free()
		{
			ClearCard();
		}

		protected bool InSysIDIgnore(int ASysID)
		{
			return FSysIDIgnoreList.IndexOf(ASysID) >= 0;
		}

        /// <summary>
        /// 用于清空CardList
        /// </summary>
		public void ClearCard()
		{
			// Each card's Free clears its channel nodes before the list itself is emptied.
			for (int i = 0; i < FCardList.Count; i++)
			{
				FCardList[i].Free();
			}
			FCardList.Clear();
		}

		/// <summary>
		/// Reads only Head/ItemCount and returns 0 when the file or the Head node is missing.
		/// </summary>
		protected int GetDevicesCount()
		{
			int Result = 0;
            string fa1 = TTXCSProp.GetConfigFileName();
			if ( System.IO.File.Exists(fa1) )
			{
                TMyNativeXML fa2 = new TMyNativeXML(false);
                fa2.LoadFile(fa1);
                TMyXmlNode fa3;
				fa3 = fa2.Root.FindNode("Head");
				if ( fa3 != null )
				{
					Result = fa3.ReadInt("ItemCount", 0);
				}
			}
			return Result;
		}

        /// <summary>
        /// 读取当前APP登陆的设备系列 并将其标准化输出
        /// </summary>
		protected string _GetDevStr()
		{
			// e.g. the default "8000" becomes "N8000_H1.000S1.000D", or "NXI8000_H1.000S1.000D" in
			// NXI mode; a value that already contains NXI, or starts with N outside NXI mode, gets
			// no second prefix.
			string Result = FenveDor.PublicSys.ReadIniStr("Common","DevLX","8000");
			if ( string.IsNullOrEmpty(Result) )
			{
				Result = "8000";
			}
			if(TAppPublic.IsNXI)
			{
				if(Result.IndexOf("NXI")<0)
					Result = "NXI" + Result;
			}
			else if (Result.ToCharArray()[0] != 'N')
			{
				Result = "N" + Result;
			}
			// This suffix has the layout _ParseProgVer1 reads, which gives 1.0.
			return Result + "_H1.000S1.000D";
		}

		protected void CreateDebugFile()
		{
			//设备数量
			int n = 0;
            //创建XML文件对象
			TMyNativeXML tmpXML = new TMyNativeXML(true);
			//创建 Head节点
			TMyXmlNode tmpHeadN = tmpXML.Root.NodeNew("Head");
			//创建 Items 节点
			TMyXmlNode tmpItemsN = tmpXML.Root.NodeNew("Items");
            //添加设备
            _AddDevToDebugFile(tmpItemsN, ref n);
            
			// The hook has to increment ADevCount for every item it adds, because that count
			// becomes ItemCount, which is what LoadDevicesFile trusts.
			tmpHeadN.WriteInt("ItemCount", n);
            string fa1 = TTXCSProp.GetConfigFileName();
			tmpXML.SaveFile(fa1);
		}

        protected virtual void _AddDevToDebugFile(TMyXmlNode AItems, ref int ADevCount) {
		}

        /// <summary>
        /// 读取XML配置文件
        /// </summary>
		protected void LoadDevicesFile()
		{
			int n;
            string fa1 = TTXCSProp.GetConfigFileName();
			// An empty path returns before ClearCard, so the existing cards stay.
			if (string.IsNullOrEmpty(fa1))
			{
				return;
			}
			else
			{
				ClearCard();
				//XML数据加载到类中
                TMyNativeXML tmpXML = new TMyNativeXML(false);
				//加载XML文件到tmpXML中
				tmpXML.LoadFile(fa1);
				// A missing Head leaves the count at 0, so no items are read even when Items
				// exists.
				int	AItemCount = 0;
				TMyXmlNode fa3;
				fa3 = tmpXML.Root.FindNode("Head");
				if ( fa3!=null )
				{
					AItemCount = fa3.ReadInt("ItemCount",0);
				}
				fa3 = tmpXML.Root.FindNode("Items");
				if ( fa3!=null )
				{
					for ( int i=0; i<AItemCount; i++ )
					{
						// Items are looked up by the names Item0 to Item{count-1}; a missing one
						// is skipped without error, and any beyond the count are never read.
						TMyXmlNode n1 = fa3.FindNode(string.Format("Item{0}",i));
						if ( n1!=null )
						{
							int a1 = n1.ReadInt("SystemID", 0);
							string m1 = n1.ReadString("Version", "");
							bool n9 = n1.ReadBool("TXBoard",false);
							{
                                // Any of the TXBoard flag, IsTXB or the ignore list is enough to
                                // skip the item.
                                if( !n9 ){
                                    n9 = IsTXB(a1,m1);
                                }

								if (!n9)
								{
									n9 = InSysIDIgnore(a1);
								}

								if (!n9)
								{
									TN8KCard fa4 = new TN8KCard();
									// The card is added to the list before its fields are set;
									// _ParseDevLX then gets the raw Version string to fill in
									// device type details.
									FCardList.Add(fa4);
									fa4.SysID = a1;
									fa4.TXMode = n1.ReadInt("TXMode", 0);
									fa4.LanIP = n1.ReadString("LanIP", "");
									fa4.LanPort = n1.ReadInt("LanPort", 0);
									fa4.LanMAC = n1.ReadString("MAC", "");
									fa4.ComName = n1.ReadString("ComName", "");
                                    fa4.ComBoudrate = n1.ReadInt("Comboudrate", 0);
									fa4.ComCheck = n1.ReadInt("ComCheck", 0);
									fa4.XmlVerStr = m1;
									_ParseDevLX(m1, fa4);
								}
							}
						}
					}
				}
				// ReadInfo runs only after every card has been built, and then the database is
				// rewritten from the finished list.
				for (n=0;n<FCardList.Count;n++)
				{
					ReadInfo(FCardList[n]);
				}
				SaveDBList();
			}
		}

		public void SaveDBList()
		{
			string fa6;
			if ( FMC8KIPStrList == null )
			{
				FMC8KIPStrList = new FenveDor.TStringList();
			}
			FMC8KIPStrList.Clear();
			for (int i=0;i<FCardList.Count;i++)
			{
				TN8KCard fa5 = FCardList[i];
				// TXMode 1 is serial and is keyed as "COM:baud"; every other mode is keyed as
				// "IP:port". Two cards on the same port give a single entry.
				if ( fa5.TXMode == 1 )
				{
					fa6 = fa5.ComName + ":" + fa5.ComBoudrate.ToString();
				}
				else
				{
					fa6 = fa5.LanIP + ":" + fa5.LanPort.ToString();
				}
				if ( FMC8KIPStrList.IndexOf(fa6) < 0 )
				{
					FMC8KIPStrList.Add(fa6);
				}
			}
            // EndTrans runs in finally, so the transaction is ended even when a step throws; the
            // exception still propagates afterwards.
            G_DBMain.AfxdmDBMain.BeginTrans();
		    try {
		    	// Old rows are deleted before cards and port entries are inserted, so the tables
		    	// end up holding only the current list.
		    	_DeleteMC8K();
		    	_SaveCardListToDB();
		    	_SaveN8KIP();
		    }finally{
                G_DBMain.AfxdmDBMain.EndTrans(true);
		    }
		}

		private void _DeleteMC8K()
		{
			string _SQL;
			_SQL = "Delete from MC8K";
            FenveDor.G_DBMain.AfxdmDBMain.ExecSQL(_SQL);
			_SQL = "Delete from MC8KChl";
            FenveDor.G_DBMain.AfxdmDBMain.ExecSQL(_SQL);
			_SQL = "Delete from MC8KIP";
            FenveDor.G_DBMain.AfxdmDBMain.ExecSQL(_SQL);
			if (DeleteMCConfigChl)
			{
				_SQL = "Delete from MCConfigChl";
                FenveDor.G_DBMain.AfxdmDBMain.ExecSQL(_SQL);
			}
		}

		protected virtual void _SaveCardListToDB() {
		}

		protected virtual void _ParseDevLX(string AVer, TN8KCard ACard) {
		}

		private void _SaveN8KIP()
		{
			int n;
			string n1,m1,t1,k1;
			string[] fa1;
			for (n=0;n<FMC8KIPStrList.Count;n++){
				// "COM3:115200" gives host "COM3" and port 115200, and a string with no colon gets
				// port 0; DevLX is always stored empty and DevLXID as 0.
				fa1 = FMC8KIPStrList[n].Split(':');
				if ( fa1.Length == 0 )
				{
					continue;
				}
				n1 = "";
				m1 = "";
				t1 = "";
				k1 = "0";
				n1 = fa1[0];
				if ( fa1.Length > 1 )
				{
					m1 = fa1[1];
				}
				else
				{
					m1 = "0";
				}
				string SQLStr = string.Format("insert into MC8KIP (LanHost,LanPort,DevLX,DevLXID) Values({0},{1},{2},{3})",TDmDB.QuotedStr(n1),m1,TDmDB.QuotedStr(t1),k1);
                G_DBMain.AfxdmDBMain.ExecSQL(SQLStr);
			}
		}

        // 这个函数主要为了兼容不太老版本的发射设备.
		protected virtual bool IsTXB(int ASysID, string AVerStr) {
			// The base version returns false, so no item counts as a TX board unless a subclass
			// overrides this.
			return false;
		}

		protected virtual void ReadInfo(TN8KCard ACard) {
		}
		
		public void ReadInfoV2(TN8KCard ACard) {
			// Public entry point for running the protected ReadInfo hook on a single card.
			ReadInfo(ACard);
		}

        public static bool OpenTXPort(TN8KCard ACard, TTXCSCustomPort ATXPort)
        {
            bool result = false;
            // TXMode 1 opens the serial port with name, baud, check and SysID; any other value
            // opens the LAN endpoint. The port's own result is returned.
            if (ACard.TXMode == 1)
            {
                result = ATXPort.OpenCom(ACard.ComName, ACard.ComBoudrate,ACard.ComCheck, ACard.SysID);
            }
            else
            {
                result = ATXPort.OpenLan(ACard.LanIP, ACard.LanPort, ACard.SysID);
            }
            return result;
		}

        /// <summary>
        /// 程序占位
        /// </summary>
        public virtual bool ShowDlg(bool AIsConn)
        {
            // The base version always returns true without showing anything.
            return true;
        }
	}
}
