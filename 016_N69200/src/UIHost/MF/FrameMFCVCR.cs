/*
 * Edits one device mode's settings for each of three ranges (H, M, L): a set value, two rates, a
 * shared CR value and, in CVCR mode, a sleep value, all stored in numbered registers. PutModeFunc
 * must run first because it assigns the register addresses and decides which editors are visible.
 * ReadValueRange reads the current range once and fills the editors from that range's registers.
 * TryCheckTJ validates the entries, and PutCmd writes them back in a fixed order. While DoCapData
 * reports the output as on, the range cannot be changed or rewritten.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using FenveDor;
using CPub;
using N69200.Host;
using N69200.APIInstrument;

namespace N69200.UIHost.MF
{
internal class FrameMFCVCR : FrameCustomMF
{
	#region Private Fields

	/// <summary>
	/// Register addresses stay zero until PutModeFunc assigns them, and ReadValueRange does nothing
	/// while FRegRange is still zero. The trailing comments give the type each register holds.
	/// </summary>
	int FRegRange;//int
	int FRegHSetValue;//float
	int FRegHRate1;//float
	int FRegHRate2;//float
	int FRegLSetValue;//float
	int FRegLRate1;//float
	int FRegLRate2;//float
	int FRegMSetValue;//float
	int FRegMRate1;//float
	int FRegMRate2;//float
	int FRegCRSet;//float

	#endregion


	#region Constructors

	/// <summary>
	/// The sleep controls start hidden, and PutModeFunc shows them only in CVCR mode. The combo box
	/// items come from LoadRangeStrList, and PutCmd and TryCheckTJ turn the selected text back into
	/// a range with GetRangeFormStrB.
	/// </summary>
	public FrameMFCVCR()
	{
		InitializeComponent();

		lblCVSleep.Visible = false;
		edtCVSleep.Visible = false;

		cbbRange.Properties.Items.Clear();


		TStringList LSL = new TStringList();
		LoadRangeStrList(LSL);
		for (int I=0; I<LSL.Count; I++){
			cbbRange.Properties.Items.Add(LSL[I]);
		}
	}
	#endregion


	#region Public Methods

	public override void PutModeFunc(TDevModeFunc AValue)
	{
		base.PutModeFunc(AValue);

		PutLabelHint();

		lblSetVal.Text = PubTypes.PutReplaceDWCaption(lblSetVal.Text, "([V])");
		lblRate1Val.Text = PubTypes.PutReplaceDWCaption(lblRate1Val.Text, "([V]/[TMS])");
		lblRate2Val.Text = PubTypes.PutReplaceDWCaption(lblRate2Val.Text, "([V]/[TMS])");
		lblCRSet.Text = PubTypes.PutReplaceDWCaption(lblCRSet.Text, "([R])");


		// Each range has its own set, rate 1 and rate 2 registers, chosen by range in
		// ReadValueRange and PutCmd. FRegCRSet is shared by all ranges.
		FRegRange = 321;
		FRegHSetValue = 318;
		FRegHRate1 = 322;
		FRegHRate2 = 323;
		FRegLSetValue = 319;
		FRegLRate1 = 324;
		FRegLRate2 = 325;
		FRegMSetValue = 320;
		FRegMRate1 = 326;
		FRegMRate2 = 327;
		FRegCRSet = 328;


		// In CVCR mode the sleep editor takes the rate 1 slot. Because PutCmd and TryCheckTJ test
		// Visible, the hidden rate fields are neither checked nor written in this mode.
		if (MF == TDevModeFunc.CVCR)
        {
			lblRate1Val.Visible = false;
			edtRate1Val.Visible = false;
			lblRate2Val.Visible = false;
			edtRate2Val.Visible = false;

			lblCVSleep.Visible = true;
			edtCVSleep.Visible = true;

			lblCVSleep.Top = lblRate1Val.Top;
			edtCVSleep.Top = edtRate1Val.Top;
        }

	}


	private void btnVI_Put_Click(object sender, EventArgs e)
	{
		// Nothing is written unless CheckTJ passes.
		if (!CheckTJ()) return;

		PutCmd();
	}

	#endregion


	#region Protected Methods

	//***读取,写入寄存器值**//

    public override void MgrData(bool ARead)
	{
	}

	public override void ReadValueRange()
	{
		// FInitValueRange is set only at the end, so an early return here leaves it false and a
		// later call tries again.
		if (FInitValueRange) return;
		if (!EnabledInitDevValue) return;
		if (FRegRange <= 0) return;

		double LSetValue = 0;
		double LRate1 = 0;
		double LRate2 = 0;
		int H;

		FChl.HostChl.ReadInt(FRegRange, out H);
		TDevCCRange LRangeV = NAPIConst.IntToDevCCRange(H);
		// If the range register maps to none of H, M or L, no case matches and the three editors
		// show 0. For example, M reads registers 320, 326 and 327.
		switch (LRangeV)
		{
			case TDevCCRange.H:
				ReadFloat(FRegHSetValue, out LSetValue);
		        ReadFloat(FRegHRate1, out LRate1);
		        ReadFloat(FRegHRate2, out LRate2);
		        break;
			case TDevCCRange.M:
				ReadFloat(FRegMSetValue, out LSetValue);
		        ReadFloat(FRegMRate1, out LRate1);
		        ReadFloat(FRegMRate2, out LRate2);
		        break;
			case TDevCCRange.L:
				ReadFloat(FRegLSetValue, out LSetValue);
		        ReadFloat(FRegLRate1, out LRate1);
		        ReadFloat(FRegLRate2, out LRate2);
		        break;
        }
        cbbRange.Text = GetTextFromRange(LRangeV);

		PutEditValue(LSetValue, edtSetVal, 2);
		PutEditValue(LRate1, edtRate1Val, 2);
		PutEditValue(LRate2, edtRate2Val, 2);


        // LSetValue is reused here; the CR register is read whatever the range.
        ReadFloat(FRegCRSet, out LSetValue);
        PutEditValue(LSetValue, edtCRSet, 2);


		if (MF == TDevModeFunc.CVCR)
        {
			int LSleepV = 0;
			// The sleep registers do not follow range order: H is 379, M is 381 and L is 380, the
			// same mapping PutCmd uses when writing.
			switch (LRangeV)
			{
				case TDevCCRange.H:
					ReadInt(379, out LSleepV);
		    		break;
				case TDevCCRange.M:
					ReadInt(381, out LSleepV);
		    		break;
				case TDevCCRange.L:
					ReadInt(380, out LSleepV);
		    		break;
        	}
			PutEditValue(LSleepV, edtCVSleep, -1);
        }

		FInitValueRange = true;
	}

	public override void DoCapData(TRXTimeSlice AObj)
	{
		// The range is locked while the output is on, and PutCmd skips the range write when the
		// combo box is disabled.
		cbbRange.Enabled = !AObj.IsON;
	}

	/// <summary>
	/// Writes go in order: range, set value, rate 1, rate 2, CR, sleep. The first failure shows a
	/// message through _ChkRet and returns false, and earlier writes are not undone. A range
	/// outside H, M and L returns false before anything is written.
	/// </summary>
	public override bool PutCmd()
	{
		bool Result = false;


		string LStr;

		var LRangeV = GetRangeFormStrB(cbbRange.Text);

		int RValue;
      	int RRate1, RRate2;
		switch (LRangeV)
        {
			case TDevCCRange.H:
		    	RValue = FRegHSetValue;
		    	RRate1 = FRegHRate1;
		    	RRate2 = FRegHRate2;
			    break;
			case TDevCCRange.M:
		    	RValue = FRegMSetValue;
		    	RRate1 = FRegMRate1;
		    	RRate2 = FRegMRate2;
			    break;
			case TDevCCRange.L:
		    	RValue = FRegLSetValue;
		    	RRate1 = FRegLRate1;
		    	RRate2 = FRegLRate2;
			    break;
			default:
		    	return Result;
         }

		
		if (cbbRange.Enabled)
		{
			if (!WriteDevRange(FRegRange, LRangeV))
			{
				_ChkRet(GetLabelHint(lblRange) + PubTypes.NewLines);
				return Result;
			}
		}

		// GetEdtValue converts the editor text, and LStr carries the failure text that is shown
		// with the label hint.
		if (!WriteFloat(RValue, GetEdtValue(edtSetVal), out LStr))
		{//VSet
			_ChkRet(GetLabelHint(lblSetVal) + PubTypes.NewLines + LStr);
			return Result;
		}

		if (edtRate1Val.Visible)
		if (!WriteFloat(RRate1, GetEdtValue(edtRate1Val), out LStr))
		{//Rate(V/S)
			_ChkRet(GetLabelHint(lblRate1Val) + PubTypes.NewLines + LStr);
			return Result;
		}

		if (edtRate2Val.Visible)
		if (!WriteFloat(RRate2, GetEdtValue(edtRate2Val), out LStr))
		{//Rate(mV/uS)
			_ChkRet(GetLabelHint(lblRate2Val) + PubTypes.NewLines + LStr);
			return Result;
		}

		if (edtCRSet.Visible)
		if (!WriteFloat(FRegCRSet, GetEdtValue(edtCRSet), out LStr))
		{//Set
			_ChkRet(GetLabelHint(lblCRSet) + PubTypes.NewLines + LStr);
			return Result;
		}
		if (MF == TDevModeFunc.CVCR)
        {
			if (edtCVSleep.Visible)
			{
				// The starting value 379 only matters if no case matches, and the earlier switch
				// has already returned in that case.
				int LSleepV = 379; //Sleep
				switch (LRangeV)
				{
					case TDevCCRange.H:
		    			LSleepV = 379; //H
		    			break;
					case TDevCCRange.M:
		    			LSleepV = 381; //M
		    			break;
					case TDevCCRange.L:
		    			LSleepV = 380; //L
		    			break;
        		}
				int LSleepV2 = GetEdtValueInt(edtCVSleep);
				if (!WriteInt(LSleepV, LSleepV2))
				{//Set
					_ChkRet(GetLabelHint(lblCVSleep) + PubTypes.NewLines + TAppPublic.C_Error);
					return Result;
				}
			}
        }


		MgrData(false);

		Result = true;
		return Result;
	}


	void _ChkRet(string A1)
    {
		FenveDor.PublicSys.InfMsg(A1);
    }


	/// <summary>
	/// Checks run in order, and the first failure fills AHint and returns false. Both rates use the
	/// same InRangeCVCC_SLEW limits. The CR value is checked without a Visible test, but PutCmd
	/// writes it only when visible.
	/// </summary>
	public override bool TryCheckTJ(ref string AHint)
	{
		bool Result = false;
		if (cbbRange.SelectedIndex < 0)
		{
			AHint = GetLabelHint(lblRange) + "," + TAppPublic.C_Error;
			return Result;
		}

		double LValue;
		string LHint;
		var LRangeV = GetRangeFormStrB(cbbRange.Text);

		LValue = GetEdtValue(edtSetVal);
		if (!RangeConfig.InRangeCCValue(MF, LRangeV, LValue, out LHint))
		{
			AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetVal), LHint);
			return Result;
		}

		LValue = GetEdtValue(edtCRSet);
		if (!RangeConfig.InRangeR(LValue, out LHint))
		{
			AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblCRSet), LHint);
			return Result;
		}

		if (edtRate1Val.Visible)
		{
			LValue = GetEdtValue(edtRate1Val);
			if (!RangeConfig.InRangeCVCC_SLEW(MF, LRangeV, LValue, out LHint))
			{
				AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblRate1Val), LHint);
				return Result;
			}
		}

        if (edtRate2Val.Visible)
		{
			LValue = GetEdtValue(edtRate2Val);
			if (!RangeConfig.InRangeCVCC_SLEW(MF, LRangeV, LValue, out LHint))
			{
				AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblRate2Val), LHint);
				return Result;
			}
		}

		if (MF == TDevModeFunc.CVCR)
        {
			if (edtCVSleep.Visible)
			{
				// GetEdtValueInt reads the sleep value as an integer, matching the int register
				// PutCmd writes it to.
				int H = GetEdtValueInt(edtCVSleep);
				if (!RangeConfig.InRangeCVSleep(H, out LHint))
				{
					AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblCVSleep), LHint);
					return Result;
				}
			}
        }

		Result = true;
		return Result;
	}

	public override void PutVisiblePutBtn(bool AValue)
	{
		// Lets the owner show or hide the write button.
		btnVI_Put.Visible = AValue;
	}

	#endregion


	protected override void Dispose(bool disposing)
	{
		// Disposes the designer components container only when called with disposing true.
		if (disposing && (components != null))
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	private void InitializeComponent()
	{
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameMFCVCR));
            this.pnlWork = new System.Windows.Forms.Panel();
            this.edtCVSleep = new DevExpress.XtraEditors.TextEdit();
            this.lblCVSleep = new DevExpress.XtraEditors.LabelControl();
            this.edtCRSet = new DevExpress.XtraEditors.TextEdit();
            this.lblCRSet = new DevExpress.XtraEditors.LabelControl();
            this.cbbRange = new DevExpress.XtraEditors.ComboBoxEdit();
            this.lblRange = new DevExpress.XtraEditors.LabelControl();
            this.edtSetVal = new DevExpress.XtraEditors.TextEdit();
            this.lblSetVal = new DevExpress.XtraEditors.LabelControl();
            this.edtRate2Val = new DevExpress.XtraEditors.TextEdit();
            this.lblRate2Val = new DevExpress.XtraEditors.LabelControl();
            this.edtRate1Val = new DevExpress.XtraEditors.TextEdit();
            this.lblRate1Val = new DevExpress.XtraEditors.LabelControl();
            this.pnlBtn = new System.Windows.Forms.Panel();
            this.btnVI_Put = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtCVSleep.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCRSet.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetVal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRate2Val.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRate1Val.Properties)).BeginInit();
            this.pnlBtn.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlWork
            // 
            this.pnlWork.Controls.Add(this.edtCVSleep);
            this.pnlWork.Controls.Add(this.lblCVSleep);
            this.pnlWork.Controls.Add(this.edtCRSet);
            this.pnlWork.Controls.Add(this.lblCRSet);
            this.pnlWork.Controls.Add(this.cbbRange);
            this.pnlWork.Controls.Add(this.lblRange);
            this.pnlWork.Controls.Add(this.edtSetVal);
            this.pnlWork.Controls.Add(this.lblSetVal);
            this.pnlWork.Controls.Add(this.edtRate2Val);
            this.pnlWork.Controls.Add(this.lblRate2Val);
            this.pnlWork.Controls.Add(this.edtRate1Val);
            this.pnlWork.Controls.Add(this.lblRate1Val);
            resources.ApplyResources(this.pnlWork, "pnlWork");
            this.pnlWork.Name = "pnlWork";
            // 
            // edtCVSleep
            // 
            resources.ApplyResources(this.edtCVSleep, "edtCVSleep");
            this.edtCVSleep.Name = "edtCVSleep";
            // 
            // lblCVSleep
            // 
            resources.ApplyResources(this.lblCVSleep, "lblCVSleep");
            this.lblCVSleep.Name = "lblCVSleep";
            // 
            // edtCRSet
            // 
            resources.ApplyResources(this.edtCRSet, "edtCRSet");
            this.edtCRSet.Name = "edtCRSet";
            // 
            // lblCRSet
            // 
            resources.ApplyResources(this.lblCRSet, "lblCRSet");
            this.lblCRSet.Name = "lblCRSet";
            // 
            // cbbRange
            // 
            resources.ApplyResources(this.cbbRange, "cbbRange");
            this.cbbRange.Name = "cbbRange";
            this.cbbRange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
            new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbRange.Properties.Buttons"))))});
            this.cbbRange.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            // 
            // lblRange
            // 
            resources.ApplyResources(this.lblRange, "lblRange");
            this.lblRange.Name = "lblRange";
            // 
            // edtSetVal
            // 
            resources.ApplyResources(this.edtSetVal, "edtSetVal");
            this.edtSetVal.Name = "edtSetVal";
            // 
            // lblSetVal
            // 
            resources.ApplyResources(this.lblSetVal, "lblSetVal");
            this.lblSetVal.Name = "lblSetVal";
            // 
            // edtRate2Val
            // 
            resources.ApplyResources(this.edtRate2Val, "edtRate2Val");
            this.edtRate2Val.Name = "edtRate2Val";
            // 
            // lblRate2Val
            // 
            resources.ApplyResources(this.lblRate2Val, "lblRate2Val");
            this.lblRate2Val.Name = "lblRate2Val";
            // 
            // edtRate1Val
            // 
            resources.ApplyResources(this.edtRate1Val, "edtRate1Val");
            this.edtRate1Val.Name = "edtRate1Val";
            // 
            // lblRate1Val
            // 
            resources.ApplyResources(this.lblRate1Val, "lblRate1Val");
            this.lblRate1Val.Name = "lblRate1Val";
            // 
            // pnlBtn
            // 
            this.pnlBtn.Controls.Add(this.btnVI_Put);
            resources.ApplyResources(this.pnlBtn, "pnlBtn");
            this.pnlBtn.Name = "pnlBtn";
            // 
            // btnVI_Put
            // 
            resources.ApplyResources(this.btnVI_Put, "btnVI_Put");
            this.btnVI_Put.Name = "btnVI_Put";
            this.btnVI_Put.Click += new System.EventHandler(this.btnVI_Put_Click);
            // 
            // FrameMFCVCR
            // 
            resources.ApplyResources(this, "$this");
            this.Controls.Add(this.pnlWork);
            this.Controls.Add(this.pnlBtn);
            this.Name = "FrameMFCVCR";
            this.pnlWork.ResumeLayout(false);
            this.pnlWork.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.edtCVSleep.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtCRSet.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cbbRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtSetVal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRate2Val.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.edtRate1Val.Properties)).EndInit();
            this.pnlBtn.ResumeLayout(false);
            this.ResumeLayout(false);

	}

	#region Designer Fields
    private System.ComponentModel.IContainer components;
	private System.Windows.Forms.Panel pnlWork;
	private System.Windows.Forms.Panel pnlBtn;
	private DevExpress.XtraEditors.TextEdit edtRate2Val;
	private DevExpress.XtraEditors.LabelControl lblRate2Val;
	private DevExpress.XtraEditors.TextEdit edtRate1Val;
	private DevExpress.XtraEditors.TextEdit edtSetVal;
	private DevExpress.XtraEditors.LabelControl lblRate1Val;
	private DevExpress.XtraEditors.LabelControl lblSetVal;
	private DevExpress.XtraEditors.LabelControl lblRange;
	private DevExpress.XtraEditors.ComboBoxEdit cbbRange;
	private DevExpress.XtraEditors.SimpleButton btnVI_Put;
	private DevExpress.XtraEditors.TextEdit edtCRSet;
	private DevExpress.XtraEditors.LabelControl lblCRSet;
	private DevExpress.XtraEditors.TextEdit edtCVSleep;
	private DevExpress.XtraEditors.LabelControl lblCVSleep;
	#endregion
}
}
