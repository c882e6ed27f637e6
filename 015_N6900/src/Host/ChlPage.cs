/*
 * TChlPage wraps one host channel (THostChl) for display and control. Each received data block
 * goes through DoTestCapData, which refreshes the latest-sample object, appends a new buffered
 * copy, writes the block to the record file and clears the error flag that DoError sets. Control
 * methods lock the channel's port, read or write integer registers, and unlock in a finally block.
 * The DT* methods turn the latest sample into display text, and DTRet picks a result formatter by
 * the sample's mode. TChlPageList looks pages up by device ID, TChlPageTXErrV2 forwards warning
 * and clear requests to its owning page, and THostChlMNData maps register addresses to stored
 * values.
 */
using System;
using System.Collections.Generic;
using CPub;
using CPub.Host;
using FenveDor;
using N6900.APIInstrument;

namespace N6900.Host {
	internal class TChlPage {
		public THostChl FHostChl;
		private N6900.DataFile.TRecordDAT_V2 FRecordDAT;
		private TCustomPubChlPageTXErr FTXErrObj;
		/// <summary>
		/// Refreshed through Assigned and never reassigned, so the object returned by CapData stays
		/// the same instance for the life of the page.
		/// </summary>
		private TRXTimeSlice FCapData;
		/// <summary>
		/// Grows by one entry per DoTestCapData call; only Free and ClearCapDataList empty it.
		/// </summary>
		private List<TRXTimeSlice> FCapDataBuffer;
		/// <summary>
		/// Flag set that starts with no bits set; read and changed only through the three ZTOption
		/// methods.
		/// </summary>
		private TChlPageZTOptions FZTOption;
		private TChlPageINI FINIMgr;

		/// <summary>
		/// FHostChl is not set here. It is a public field, and it must be assigned before DevID,
		/// Enabled or any register method is used. The warning object, record file and INI manager
		/// each get a back-reference to this page.
		/// </summary>
		public TChlPage() {
			FCapData = new TRXTimeSlice();
			FCapDataBuffer = new List<TRXTimeSlice>();
			FTXErrObj = new TChlPageTXErrV2();
			FTXErrObj.PutOwner(this);
			FRecordDAT = new N6900.DataFile.TRecordDAT_V2();
			FRecordDAT.PutChlPage(this);
			FINIMgr = new TChlPageINI();
			FINIMgr.PutChlPage(this);
		}

		/// <summary>
		/// Empties only the capture buffer; every other member keeps its state.
		/// </summary>
		public void Free() {
			FCapDataBuffer.Clear();
		}

		//属性处理
		public TDevID DevID {
			get { return FHostChl.DevID; }
		}

		public bool Enabled {
			get { return FHostChl.Enabled; }
		}

		//配置文件接口
		public TChlPageINI INIMgr {
			get { return FINIMgr; }
		}

		//==========================================
		public THostChl HostChl {
			get { return FHostChl; }
		}

		//通道最新读取的数据
		public TRXTimeSlice CapData {
			get { return FCapData; }
		}

		//抓取缓冲
		public List<TRXTimeSlice> CapDataBuffer {
			get { return FCapDataBuffer; }
		}

		public N6900.DataFile.TRecordDAT_V2 RecordDAT {
			get { return FRecordDAT; }
		}

		//指向异常通道的指针
		public TCustomPubChlPageTXErr TXErrObj {
			get { return FTXErrObj; }
		}

		public TDevModeFunc ModeFunc {
			get { return FCapData.ModeFunc; }
		}

		//======================================================================
		//==== 处理ZTOption
		//======================================================================
		public bool InZTOption(TChlPageZTOptions AFlag) {
			// Returns true only when every bit of AFlag is set, so a combined flag A|B needs both
			// bits; a zero AFlag always returns true.
			return (FZTOption & AFlag) == AFlag;
		}

		public void AddZTOption(TChlPageZTOptions AFlag) {
			FZTOption |= AFlag;
		}

		public void RemoveZTOption(TChlPageZTOptions AFlag) {
			FZTOption &= ~AFlag;
		}

		//=================================================
		//add data
		//测试接收到数据块之后
		public void DoTestCapData(TRXTimeSlice AObj) {
			// The buffer gets its own new TRXTimeSlice rather than FCapData, because FCapData is
			// reused for every block.
			FCapData.Assigned(AObj);
			// A received block clears the error flag, so IsWarning turns false and
			// StartTest/StopTest write to the channel again.
			RemoveZTOption(TChlPageZTOptions.szoErrorMeasData);
			//工控机端
			TRXTimeSlice AItem = new TRXTimeSlice();
			AItem.Assigned(AObj);
			FCapDataBuffer.Add(AItem);
			FRecordDAT.WriteData(AObj);
		}

		//DoError
		public void DoError(TWMErrorObj AObj) {
			// Any other error flag leaves the page state unchanged.
			if (AObj.ErrorFlag == THostErrorFlag.TXFaied) {
				AddZTOption(TChlPageZTOptions.szoErrorMeasData);
			}
		}

		//ClearTXError
		public void ClearTXErr() {
			HostChl.ClearTXError();
		}

		//ClearDevErr
		public void ClearDevErr() {
			// A disabled channel returns before taking the port lock.
			if (!Enabled) {
				return;
			}
			HostChl.LockPort();
			// The unlock sits in finally, so the port is released even if a write throws; register
			// 128 is written before register 12 under the same lock.
			try {
				HostChl.WriteInt(128, 1);
				HostChl.WriteInt(12, 0);
			} finally {
				HostChl.UnlockPort();
			}
		}

		//======================================================================
		//==== /*RUN SAVE*/
		//======================================================================
		public void StartTest() {
			// While the error flag is set, nothing is written. Unlike StopTest, this method has no
			// null check on FHostChl.
			if (!InZTOption(TChlPageZTOptions.szoErrorMeasData)) {
				FHostChl.PutInput(1);
			}
		}

		//停止采样
		public void StopTest(bool AbOFF) {
			if (FHostChl == null) {
				return;
			}
			// Writes 0 only when AbOFF is true and no error flag is set; a null FHostChl returns
			// without doing anything.
			if (!InZTOption(TChlPageZTOptions.szoErrorMeasData)) {
				if (AbOFF) {
					FHostChl.PutInput(0);
				}
			}
		}

		//--------------------------------------
		//短路Short
		//--------------------------------------
		public void PutShort() {
			if (!Enabled) {
				return;
			}
			HostChl.LockPort();
			try {
				Int32 ANewInt;
				// Toggles register 19: a read value of 1 becomes 0, and any other value (0, 2, …)
				// becomes 1. If the read reports failure, nothing is written.
				if (HostChl.ReadInt(19, out ANewInt)) {
					if (ANewInt == 1) {
						ANewInt = 0;
					} else {
						ANewInt = 1;
					}
					HostChl.WriteInt(19, ANewInt);
				}
			} finally {
				HostChl.UnlockPort();
			}
		}

		//Trigger
		public void PutTrigger() {
			if (!Enabled) {
				return;
			}
			HostChl.LockPort();
			try {
				// Single write to register 136 under the port lock; there is no read-back.
				HostChl.WriteInt(136, 1);
			} finally {
				HostChl.UnlockPort();
			}
		}
		//清除记录的数据
		public void ClearCapDataList() {
			FCapDataBuffer.Clear();
		}

		public bool IsON { get { return FCapData.IsON; } }

		/// <summary>
		/// Same test as the error flag set by DoError and cleared by DoTestCapData.
		/// </summary>
		public bool IsWarning { get { return InZTOption(TChlPageZTOptions.szoErrorMeasData); } }

		public bool IsShort { get { return FCapData.InChlStates(TDevChlStates.Short); } }

		public bool IsSense { get { return FCapData.InChlStates(TDevChlStates.Sense); } }
		public string DTVValue(bool AShowDW = false) {
			// Each value is formatted together with its matching Xsw field from the latest sample;
			// the AShowDW argument is not read.
			return PubTypes.ShowNoneData(FCapData.VValue, FCapData.Vxsw);
		}

		public string DTAValue(bool AShowDW = false) {
			return PubTypes.ShowNoneData(FCapData.AValue, FCapData.Axsw);
		}

		public string DTPValue(bool AShowDW = false) {
			return PubTypes.ShowNoneData(FCapData.PValue, FCapData.Pxsw);
		}

		public string DTRValue(bool AShowDW = false) {
			return PubTypes.ShowNoneData(CapData.RValue, CapData.Rxsw);
		}

		//DTTValue
		public string DTTValue(bool AShowDW = false) {
			// A zero or negative value shows "---" instead of a formatted number.
			if (CapData.TValue <= 0) {
				return "---";
			} else {
				return PubTypes.ShowNoneData(CapData.TValue, CapData.Txsw);
			}
		}

		public string DTOnTime() {
			double AOnTime;
			// In ESR mode the on-time is always shown as 0, whatever FCapData.OnTime holds.
			if (ModeFunc == TDevModeFunc.ESR) {
				AOnTime = 0;
			} else {
				AOnTime = FCapData.OnTime;
			}
			return TjcFuncDateTime.MyIntToStrTime(AOnTime, false);
		}

		public string DTDevState() {
			return _GetStateStr(FCapData);
		}

		private string _GetStateStr(TRXTimeSlice AObj) {
			System.Text.StringBuilder FStr;
			string Result;
			FStr = new System.Text.StringBuilder();
			// Each set flag is appended with a leading comma in this fixed order. For example, OC
			// and OV give ",OC,OV", which becomes "OC,OV" after the first character is removed;
			// with no flags the result is an empty string.
			if (AObj.InChlStates(TDevChlStates.OC)) {
				FStr.Append(",OC");
			}

			if (AObj.InChlStates(TDevChlStates.OV)) {
				FStr.Append(",OV");
			}

			if (AObj.InChlStates(TDevChlStates.OP)) {
				FStr.Append(",OP");
			}

			if (AObj.InChlStates(TDevChlStates.OT)) {
				FStr.Append(",OT");
			}

			if (AObj.InChlStates(TDevChlStates.RV)) {
				FStr.Append(",RV");
			}

			if (AObj.InChlStates(TDevChlStates.RC)) {
				FStr.Append(",RC");
			}

			if (AObj.InChlStates(TDevChlStates.OVP)) {
				FStr.Append(",OVP");
			}

			if (AObj.InChlStates(TDevChlStates.OCP)) {
				FStr.Append(",OCP");
			}

			if (AObj.InChlStates(TDevChlStates.OPP)) {
				FStr.Append(",OPP");
			}

			//===
			Result = FStr.ToString();
			if (!string.IsNullOrEmpty(Result)) {
				Result = Result.Remove(0, 1);
			}
			return Result;
		}

		//DTModeFunc
		public string DTModeFunc(bool AIsListView = false) {
			System.Text.StringBuilder Result = new System.Text.StringBuilder();
			Result.Append(NAPIConst.GetDevFuncStr(FCapData.ModeFunc));
			//------------------------------
			if (AIsListView) {
				// The "(Short)" suffix is added only for list view.
				if (IsShort) {
					Result.Append("(Short)");
				}
			}
			return Result.ToString();
		}

		//DTAH
		public string DTAh() {
			return PubTypes.ShowNoneData(CapData.Ah, G_AppGlobal.C_DW_Ah_WS);
		}

		//DTWh
		public string DTWh() {
			return PubTypes.ShowNoneData(CapData.Wh, G_AppGlobal.C_DW_Wh_WS);
		}

		//DTOnColor
		public void DTOnColor(out System.Drawing.Color AColor, out string AText) {
			AColor = PubTypes.C_OnZT_Color_None;
			AText = "OFF";
			// Error takes precedence over ON, and ON over OFF, because the warning check runs
			// last.
			if (IsON) {
				AColor = PubTypes.C_OnZT_Color_Running;
				AText = "ON";
			}

			if (IsWarning) {
				AColor = PubTypes.C_OnZT_Color_Warning;
				AText = "Error";
			}
		}

		public string DTRetToLine() {
			string AS1, AS2;
			string Result;
			System.Text.StringBuilder FStr = new System.Text.StringBuilder();
			// Queries indexes 0, 1 and 2 and appends each non-empty value as "name=value;". No
			// formatter below fills index 0, and MPPT indexes 3–5 are never reached here.
			DTRet(0, out AS1, out AS2);
			if (AS2 != "") {
				FStr.Append(AS1 + "=" + AS2 + ";");
			}

			DTRet(1, out AS1, out AS2);
			if (AS2 != "") {
				FStr.Append(AS1 + "=" + AS2 + ";");
			}

			DTRet(2, out AS1, out AS2);
			if (AS2 != "") {
				FStr.Append(AS1 + "=" + AS2 + ";");
			}

			Result = FStr.ToString();
			return Result;
		}

		public string DTRetToLine(int AIndex, bool AVisibleS1 = false) {
			string AS1, AS2;
			System.Text.StringBuilder FStr = new System.Text.StringBuilder();
			DTRet(AIndex, out AS1, out AS2);
			// An empty value gives an empty string. The "name:" prefix is added only when
			// AVisibleS1 is true and the name is not empty.
			if (AS2 != "") {
				if (AVisibleS1 && !string.IsNullOrEmpty(AS1)) {
					FStr.Append(AS1);
					FStr.Append(':');
				}
				FStr.Append(AS2);
			}
			return FStr.ToString();
		}

		//DTRet
		public void DTRet(int AIndex, out string AS1, out string AS2) {
			AS1 = "";
			AS2 = "";
			// A mode not listed here, such as CC, leaves both outputs empty.
			switch (FCapData.ModeFunc) {
				case TDevModeFunc.Charge:
				case TDevModeFunc.Discharge:
					_DTRetCharge(AIndex, ref AS1, ref AS2);
					return;
				case TDevModeFunc.ESR:
					_DTRetESR(AIndex, ref AS1, ref AS2);
					return;
				case TDevModeFunc.MPPT:
					_DTRetMPPT(AIndex, ref AS1, ref AS2);
					return;
				case TDevModeFunc.SEQ:
					_DTRetSEQ(AIndex, ref AS1, ref AS2);
					return;
				case TDevModeFunc.OCP:
					_DTRetOCP(AIndex, ref AS1, ref AS2);
					return;
				case TDevModeFunc.FJ:
					_DTRetFJ(AIndex, ref AS1, ref AS2);
					return;
			}
		}

		private void _DTRetCharge(int AIndex, ref string AS1, ref string AS2) {
			if (AIndex == 1) {
				AS1 = LangMRs.DTRetCharge_Ah;
				AS2 = DTAh()+"Ah";
			} else if (AIndex == 2) {
				AS1 = LangMRs.DTRetCharge_Eng;
				AS2 = DTWh()+"Wh";
			}
		}

		private void _DTRetESR(int AIndex, ref string AS1, ref string AS2) {
			// Every formatter reads the slice named ZHRetOCP, whatever the mode. A null slice or a
			// State of 0 leaves both outputs empty.
			TZHRetSlice FZHObj = FCapData.ZHRetOCP;
			if (FZHObj == null) {
				return;
			}
			if (FZHObj.State == 0) {
				return;
			}
			if (AIndex == 1) {
				bool ABoolV1 = TjcFuncWinEx.CmpFlag(FZHObj.State, 1);
				bool ABoolV2 = TjcFuncWinEx.CmpFlag(FZHObj.State, 2);
				AS1 = "";
				// When both flags are set, the value check runs last, so the measurement replaces
				// the failure text.
				if (ABoolV2) {
					AS2 = LangMRs.DTRet_Failed;
				}
				if (ABoolV1) {
					AS2 = PubTypes.ShowNoneData(FZHObj.Value1, FZHObj.Xsw1) + "mΩ";
				}
			}
		}

		private void _DTRetMPPT(int AIndex, ref string AS1, ref string AS2) {
			TZHRetSlice FZHObj = FCapData.ZHRetOCP;
			if (FZHObj == null) {
				return;
			}
			if (FZHObj.State == 0) {
				return;
			}
			bool ABoolV1, ABoolV2;
			// Mode 1 shows results whenever the output is on and never reports failure. Otherwise
			// the two State flags decide.
			if (FZHObj.Mode == 1) {
				ABoolV1 = FCapData.IsON;
				ABoolV2 = false;
			} else {
				ABoolV1 = TjcFuncWinEx.CmpFlag(FZHObj.State, 1);
				ABoolV2 = TjcFuncWinEx.CmpFlag(FZHObj.State, 2);
			}
			if (AIndex == 1) {
				AS1 = "";
				// Here the failure check returns first, so failure wins at index 1. At indexes 2–5
				// a failure gives empty output.
				if (ABoolV2) {
					AS2 = LangMRs.DTRet_Failed;
					return;
				}
				if (ABoolV1) {
					AS1 = "MPP";
					AS2 = PubTypes.ShowNoneData(FZHObj.Value3, FZHObj.Xsw3) + "W";
					return;
				}
			} else if (AIndex == 2) {
				if (ABoolV2) {
					return;
				}
				if (ABoolV1) {
					AS1 = "Vmp";
					AS2 = PubTypes.ShowNoneData(FZHObj.Value1, FZHObj.Xsw1) + "V";
					return;
				}
			} else if (AIndex == 3) {
				if (ABoolV2) {
					return;
				}
				if (ABoolV1) {
					AS1 = "Imp";
					AS2 = PubTypes.ShowNoneData(FZHObj.Value2, FZHObj.Xsw2) + "A";
					return;
				}
			} else if (AIndex == 4) {
				if (ABoolV2) {
					return;
				}
				if (ABoolV1) {
					AS1 = "Voc";
					AS2 = PubTypes.ShowNoneData(FZHObj.Value5, FZHObj.Xsw5) + "V";
					return;
				}
			} else if (AIndex == 5) {
				if (ABoolV2) {
					return;
				}
				if (ABoolV1) {
					AS1 = "Isc";
					AS2 = PubTypes.ShowNoneData(FZHObj.Value4, FZHObj.Xsw4) + "A";
					return;
				}
			}
		}

		//DTRetSEQ
		public void _DTRetSEQ(int AIndex, ref string AS1, ref string AS2) {
			TZHRetSlice FZHObj = FCapData.ZHRetOCP;
			if (FZHObj == null) {
				return;
			}
			int AStep;
			string APass = "";
			System.Drawing.Color AFontColor = System.Drawing.Color.Black;
			// There is no State check here. A State of 0 gives step 0 and empty pass text, so
			// index 1 still shows "0".
			GetSEQResult(FZHObj.State, out AStep, ref APass, ref AFontColor);
			if (AIndex == 1) {
				AS1 = string.Format("{0}:", LangMRs.DTRetSEQ_Step);
				AS2 = AStep.ToString();
			} else if (AIndex == 2) {
				// The loop count is shown only when Value1 is not the none-data marker.
				if (!PubTypes.CheckIsNoneData(FZHObj.Value1)) {
					AS1 = string.Format("{0}:", LangMRs.DTRetSEQ_Loop);
					AS2 = FZHObj.Value1.ToString();
				}
			} else if (AIndex == 3) {
				AS1 = "";
				AS2 = APass;
			}
		}

		//DTRetSEQColor
		public void DTRetSEQColor(out string APass, out System.Drawing.Color AFontColor) {
			string vstrPass = "";
			System.Drawing.Color vFontColor = System.Drawing.Color.Black;
			// As in the other result helpers, a missing result slice leaves the defaults.
			if (FCapData.ZHRetOCP != null && FCapData.ZHRetOCP.State != 0) {
				int vStep;
				GetSEQResult(FCapData.ZHRetOCP.State, out vStep, ref vstrPass, ref vFontColor);
			}

			APass = vstrPass;
			AFontColor = vFontColor;
		}

		//GetSEQResult
		//helper
		public static void GetSEQResult(int AZT, out int AStep, ref string APass, ref System.Drawing.Color AFontColor) {
			//低8位是：0代表未判定，1代表在范围内，2代表超范围
			int ASeqCode = AZT & 0xff;
			//高8位是测试步数
			int ACyc = (AZT & 0xff00) >> 8;
			// Example: AZT = 0x0301 gives code 1 and step 3, which yields "PASS" in blue. Bits
			// above the low 16 are ignored.
			AStep = ACyc;
			// Code 0 or any code above 2 leaves APass and AFontColor exactly as the caller passed
			// them in.
			switch (ASeqCode) {
				case 1:
					APass = "PASS";
					AFontColor = System.Drawing.Color.Blue;
					break;
				case 2:
					APass = "FAIL";
					AFontColor = System.Drawing.Color.Red;
					break;
			}
		}

		//_DTRetOCP
		private void _DTRetOCP(int AIndex, ref string AS1, ref string AS2) {
			TZHRetSlice FZHObj = FCapData.ZHRetOCP;
			if (FZHObj == null) {
				return;
			}
			if (FZHObj.State == 0) {
				return;
			}
			if (AIndex == 1) {
				bool ABoolV1 = TjcFuncWinEx.CmpFlag(FZHObj.State, 1);
				bool ABoolV2 = TjcFuncWinEx.CmpFlag(FZHObj.State, 2);
				AS1 = LangMRs.DTRetTest;
				// Same order as ESR: if both flags are set, the measured current replaces the
				// failure text.
				if (ABoolV2) {
					AS2 = LangMRs.DTRet_Failed;
				}
				if (ABoolV1) {
					AS2 = PubTypes.ShowNoneData(FZHObj.Value1, FZHObj.Xsw1) + "A";
				}
			}
		}

		//_DTRetFJ
		private void _DTRetFJ(int AIndex, ref string AS1, ref string AS2) {
			TZHRetSlice FZHObj = FCapData.ZHRetOCP;
			if (FZHObj == null) {
				return;
			}
			// No State check here, and the value is shown without a unit.
			if (AIndex == 1) {
				AS1 = LangMRs.DTRetTest;
				AS2 = PubTypes.ShowNoneData(FZHObj.Value1, FZHObj.Xsw1);
			}
		}

		/*方案8的集成模式，如果输入出现极性反了，硬件会自动回显一个对应的数值到寄存器*/
		public bool IsAntipoleTest() {
			// With the debug flag set, this returns true without touching the port.
			if (CPub.G_DebugInfo.DebugTXRun) {
				return true;
			}
			Int32 ACheckV = 21930;
			HostChl.LockPort();
			try {
				Int32 AvalueInt;
				// The read's success result is not checked; the register value is compared with
				// the fixed constant above. The return inside try still unlocks through finally.
				HostChl.ReadInt(231, out AvalueInt);
				if (ACheckV == AvalueInt) {
					return true;
				}
				return false;
			}
			finally {
				HostChl.UnlockPort();
			}
		}
	}

	internal class TChlPageList : List<TChlPage> {
		/// <summary>
		/// Returns the first page in list order whose DevID matches, or null when none does.
		/// </summary>
		public TChlPage FindItem(TDevID AdevID) {
			TChlPage Result = null;
			for (int I = 0; I < Count; I++) {
				if (this[I].DevID.Compare(AdevID)) {
					Result = this[I];
					break;
				}
			}
			return Result;
		}
	}


	//==========================================================================
	//==========================================================================
	//==========================================================================
	/// <summary>
	/// 实现异常显示功能
	/// </summary>
	public class TChlPageTXErrV2 : TCustomPubChlPageTXErr {
		/// <summary>
		/// Returns false when the owner is not a TChlPage.
		/// </summary>
		protected override bool ChlIsWarning() {
			bool Result = false;
			if (FOwner is TChlPage) {
				Result = ((TChlPage)FOwner).IsWarning;
			}
			return Result;
		}
		/// <summary>
		/// Does nothing when the owner is not a TChlPage.
		/// </summary>
		protected override void ClearTXErr() {
			if (FOwner is TChlPage) {
				((TChlPage)FOwner).ClearTXErr();
			}
		}
	}
	//保存测试单元的数据
	internal class THostChlMNData {
		public THostChlMNData() {
			// Starts in CC mode; PutValue never changes ModeFunc or IsON.
			ModeFunc = TDevModeFunc.CC;
		}

		public TDevModeFunc ModeFunc { get; set; }
		public bool IsON { get; set; }
		public double UValue { get; set; }
		public double IValue { get; set; }
		public double PValue { get; set; }
		public double RValue { get; set; }

		public void PutValue(int ARegAddr, double AValue) {
			// Both addresses of each pair write the same property, so the last write wins.
			// Addresses 37 and the 20/21, 25/26 and 32/33 pairs are stored; any other address is
			// ignored.
			if (ARegAddr == 20 || ARegAddr == 21) {
				IValue = AValue;
			} else if (ARegAddr == 25 || ARegAddr == 26) {
				UValue = AValue;
			} else if (ARegAddr == 32 || ARegAddr == 33) {
				RValue = AValue;
			} else if (ARegAddr == 37) {
				PValue = AValue;
			}
		}
	}
}
