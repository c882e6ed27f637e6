/*
 * Data holders for device cards and their channels, filled when the device configuration is loaded
 * and copied into DataRows. A TN8KCard owns a list of TN8KChl nodes created through AddNode, which
 * sets each node's Owner. The channel's IDs, captions and SysID are derived from that owner.
 * WriteDataRow on both types writes to fixed column names, so the target table must have those
 * columns.
 */
using System.Collections.Generic;

using FenveDor;
using CSTX;

namespace CPub
{
	/// <summary>
	/// 设备板卡结构对象.
	/// </summary>
	public class TN8KCard
	{
		private List<TN8KChl> FNodeList;
		private string FLanIP;

		public TN8KCard()
		{
			FNodeList = new List<TN8KChl>();

			// New cards default to 3 decimal places for voltage and current, an empty DevLX,
			// 115200 baud and check 0.
			M_Vxsw = 3;
			M_Ixsw = 3;

			DevLX = "";

            ComBoudrate = 115200;
			ComCheck = 0;
		}

		public void Free()
		{
			ClearNode();
		}

		public void ClearNode()
		{
			FNodeList.Clear();
		}

		public TN8KChl AddNode()
		{
            TN8KChl Result = new TN8KChl();
			Result.Owner = this;
			FNodeList.Add(Result);
			return Result;
		}

		public string GetPortName()
		{
			// TXMode 0 uses the LAN IP and any other mode uses the COM name, whereas OpenTXPort
			// treats only 1 as serial.
			if (TXMode == 0)
			{
				return LanIP;
			}
			return ComName;
		}

		public static string FmtChlCaption(int AMOD, int AChlNO)
		{
			// e.g. AChlNO 5 gives "CH5" whatever AMOD is.
			return string.Format("CH{0}",AChlNO);
		}

		public int TXMode { get; set; }
		public string LanIP { 
			get{
				return FLanIP;
			}
			set{
				if ( FLanIP != value ) {
					FLanIP = value;
				}
			}
		}
		
		public int LanPort { get; set; }
		public string ComName { get; set; }
		public int ComBoudrate { get; set; }
		public int ComCheck { get; set; }
		public string LanMAC { get; set; }
		public int SysID { get; set; }
		public string ProgVer { get; set; }
		public string DevLXName { get; set; }
		public int LB { get; set; }
		public string XmlVerStr { get; set; }

		public string NID
		{
			get
			{
				// e.g. a serial card on "COM3" with SysID 3 gives "COM3_3".
				return string.Format("{0}_{1}",GetPortName(),SysID);
			}
		}

		public List<TN8KChl> Nodes
		{
			get
			{
				return FNodeList;
			}
		}

		public double M_V { get; set;}
		public int M_Vxsw { get; set; }
		public double M_I { get; set; }
		public int M_Ixsw { get; set; }
		public double M_P { get; set; }
		public double M_R { get; set; }
		public double RatedV { get; set; }
		public double RatedA { get; set; }
		public double RatedP { get; set; }
		public int DevBB { get; set; }
		public string DevLX { get; set; }
		public int DevLXID { get; set; }

		public void WriteDataRow(System.Data.DataRow ADR)
		{
			ADR["NID"] = NID;
			ADR["TXMode"] = TXMode;
			ADR["LanHost"] = LanIP;
			ADR["LanPort"] = LanPort;
			ADR["LanMAC"] = LanMAC;

			ADR["ComName"] = ComName;
			ADR["ComBoudrate"] = ComBoudrate;
		    ADR["ComCheck"] = ComCheck;
			ADR["SystemID"] = SysID;
			ADR["ChlCount"] = Nodes.Count;
			ADR["M_version"] = ProgVer;

			ADR["DevLX"] = DevLXName;
			ADR["LB"] = LB;

			ADR["M_V"] = M_V;
			ADR["M_I"] = M_I;
			ADR["M_P"] = M_P;
			ADR["M_R"] = M_R;
			
			ADR["M_V_xsw"] = M_Vxsw;
			ADR["M_I_xsw"] = M_Ixsw;
			
			ADR["M_RatedV"] = RatedV;
			ADR["M_RatedA"] = RatedA;
			ADR["M_RatedP"] = RatedP;

			ADR["DevBB"] = DevBB;

			// The DevLX column first gets DevLXName and is overwritten by DevLX when DevLX is not
			// empty; DevLXID is written only in that case.
			if (!string.IsNullOrEmpty(DevLX))
			{
				ADR["DevLX"] = DevLX;
				ADR["DevLXID"] = DevLXID;
			}
		}
	}

	public class TN8KCardList : List<TN8KCard>
	{
		public TN8KCardList()
		{
		}
	}

	public class TN8KChl
	{
  		public TN8KCard Owner { get; set;}
  		public int DevAddr { get; set; }
  		public string BName { get; set; }
  		public bool Enabled {get; set;}
  		public double MaxU { get; set; }
  		public double MaxI { get; set; }
  		
  		public string GetNID() {
  			// Owner must be set, as AddNode does; e.g. card NID "COM3_3" with DevAddr 2 gives
  			// "COM3_3_2".
  			return string.Format("{0}_{1}",Owner.NID,DevAddr);
		}
		
		public string GetChlCaption()
		{
			// The caption uses the owner's SysID, not DevAddr, and is empty when there is no
			// owner.
			string result = "";
			if (Owner != null)
			{
				result = string.Format("CH{0}",Owner.SysID);
			}
			return result;
		}

		public int SysID
		{
			get
			{
				if (Owner == null)
					return 0;
				return Owner.SysID;
			}
		}

		public void WriteDataRow(System.Data.DataRow ADR,string ACaption)
		{
			ADR["ChlNID"] = GetNID();

			// A null or empty ACaption falls back to GetChlCaption; the Enabled column is always
			// written as 1.
			if (string.IsNullOrEmpty(ACaption))
			{
				ADR["Caption"] = GetChlCaption();
			}
            else
            {
                ADR["Caption"] = ACaption;
            }
            ADR["Enabled"] = 1;
		}
	}

	public class TN8KChlList : List<TN8KChl>
	{
		public TN8KChlList()
		{
		}
	}
}
