/*
 * Turns sequence enum values into display strings, and any value without a case falls through to
 * an empty string.
 */
using FenveDor;

namespace NXI3200.UIHost
{
	internal static class TPubSEQ
	{
		public static string CAFModeFunctionStr(TSEQ_MF AValue)
		{
			string result = "";
			switch (AValue)
			{
			case TSEQ_MF.CCH:
				result = "CCH";
				break;
			case TSEQ_MF.CVH:
				result = "CVH";
				break;
			case TSEQ_MF.CRH:
				result = "CRH";
				break;
			case TSEQ_MF.CPH:
				result = "CPH";
				break;
			case TSEQ_MF.CCL:
				result = "CCL";
				break;
			case TSEQ_MF.CVL:
				result = "CVL";
				break;
			case TSEQ_MF.CRL:
				result = "CRL";
				break;
			case TSEQ_MF.CPL:
				result = "CPL";
				break;
			}
			return result;
		}

		public static string CAFCheckLBStr(TSEQ_CheckLB AValue)
		{
			string result = "";
			switch (AValue)
			{
			case TSEQ_CheckLB.OFF:
				result = "OFF";
				break;
			// The check labels differ from the enum names: ChkV gives VOL, ChkA gives CUR and ChkP
			// gives POW.
			case TSEQ_CheckLB.ChkV:
				result = "VOL";
				break;
			case TSEQ_CheckLB.ChkA:
				result = "CUR";
				break;
			case TSEQ_CheckLB.ChkP:
				result = "POW";
				break;
			}
			return result;
		}

		/// <summary>
		/// OFF and any other value without a case return an empty string; the three checks return
		/// G_AppGlobal's string for V, A or P, each called with false.
		/// </summary>
		public static string DTCheckLBDW(TSEQ_CheckLB AValue)
		{
			string result = "";
			switch (AValue)
			{
			case TSEQ_CheckLB.ChkV:
				result = G_AppGlobal.GetDWV(false);
				break;
			case TSEQ_CheckLB.ChkA:
				result = G_AppGlobal.GetDWA(false);
				break;
			case TSEQ_CheckLB.ChkP:
				result = G_AppGlobal.GetDWP(false);
				break;
			}
			return result;
		}
	}
}
