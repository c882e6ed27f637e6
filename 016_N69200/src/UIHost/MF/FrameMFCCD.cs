/*
 * Provides the two-level setting panel for the dynamic modes CCD, CVD, CRD and CPD. PutModeFunc
 * must run first: it sets the labels and fills the register-address fields for the current mode.
 * ReadValueRange then loads the instrument's stored values into the editors. The set button runs
 * the base CheckTJ and then PutCmd, which writes the editors back through the same register
 * fields. In CVD mode the two rate editors are swapped for a single sleep editor, and every read,
 * check and write step follows that visibility.
 */
using System;
using System.Windows.Forms;

namespace N69200.UIHost.MF
{
#pragma warning disable 612, 618

/// <summary>
/// <para>
/// <c>FrameMFCCD</c> 恒流操作面板类.静态,动态,脉冲
/// </para>
/// </summary>
internal class FrameMFCCD : FrameCustomMF
{
#pragma warning restore 612, 618

/// <summary>
/// The register fields keep their default 0 until PutModeFunc assigns them, and each mode sets
/// every one of them; ReadValueRange uses FRegRange &lt;= 0 to tell that no mode has been applied
/// yet.
/// </summary>
int FRegRange;  // 量程寄存器地址
int FRegRunMode;  // 运行方式寄存器地址

int FRegHSetValue1;  // 第一电平高电平寄存器地址
int FRegHSetValue2;  // 第二电平高电平寄存器地址

int FRegHRate1;  // 第一电平高电平速率寄存器地址
int FRegHRate2;  // 第二电平高电平速率寄存器地址

int FRegLSetValue1;  // 第一电平低电平寄存器地址
int FRegLSetValue2;  // 第二电平低电平寄存器地址

int FRegLRate1;  // 第一电平低电平速率寄存器地址
int FRegLRate2;  // 第二电平低电平速率寄存器地址

int FRegMSetValue1;  // 第一电平中电平寄存器地址
int FRegMSetValue2;  // 第二电平中电平寄存器地址

int FRegMRate1;  // 第一电平中电平速率寄存器地址
int FRegMRate2;  // 第二电平中电平速率寄存器地址

int FRegT1;  // 第一电平电压停留时间寄存器地址
int FRegT2;  // 第二电平电压停留时间寄存器地址

int FRegTDW1;  // 第一电平时间单位寄存器地址
int FRegTDW2;  // 第二电平时间单位寄存器地址

/// <summary>
/// The designer container is released in Dispose; the controls below are created and laid out by
/// InitializeComponent.
/// </summary>
private System.ComponentModel.IContainer components = null;
private System.Windows.Forms.Panel pnlWork;
private System.Windows.Forms.Panel pnlBtn;
private DevExpress.XtraEditors.TextEdit edtRate2Val;
private DevExpress.XtraEditors.LabelControl lblRate2Val;
private DevExpress.XtraEditors.TextEdit edtRate1Val;
private DevExpress.XtraEditors.TextEdit edtSetVal1;
private DevExpress.XtraEditors.LabelControl lblRate1Val;
private DevExpress.XtraEditors.LabelControl lblSetVal1;
private DevExpress.XtraEditors.LabelControl lblRange;
private DevExpress.XtraEditors.ComboBoxEdit cbbRange;
private DevExpress.XtraEditors.SimpleButton btnVI_Put;
private DevExpress.XtraEditors.ComboBoxEdit cbbRunMode;
private DevExpress.XtraEditors.LabelControl lblRunMode;
private DevExpress.XtraEditors.TextEdit edtT2;
private DevExpress.XtraEditors.LabelControl lblT2;
private DevExpress.XtraEditors.TextEdit edtT1;
private DevExpress.XtraEditors.LabelControl lblT1;
private DevExpress.XtraEditors.TextEdit edtSetVal2;
private DevExpress.XtraEditors.LabelControl lblSetVal2;
private DevExpress.XtraEditors.TextEdit edtCVSleep;
private DevExpress.XtraEditors.LabelControl lblCVSleep;

/// <summary>
/// 恒流操作面板构造函数
/// </summary>
public FrameMFCCD()
{
    // The sleep controls start hidden because only the CVD branch of PutModeFunc shows them.
    InitializeComponent();
    lblCVSleep.Visible = false;
    edtCVSleep.Visible = false;
    cbbRange.Properties.Items.Clear();

    // The range list comes from the shared base loader, so its texts are the ones that
    // GetTextFromRange and GetRangeFormStrB convert to and from TDevCCRange.
    FenveDor.TStringList tsl = new FenveDor.TStringList();
    FrameCustomMF.LoadRangeStrList(tsl);
    for (int i = 0; i < tsl.Count ; i++)
    {
        cbbRange.Properties.Items.Add(tsl[i]);
    }

    // The run-mode codes are the item positions, so the order of these three Add calls matters:
    // PutCmd writes SelectedIndex and ReadValueRange selects by the integer it reads.
    cbbRunMode.Properties.Items.Clear();
    cbbRunMode.Properties.Items.Add("CONT");
    cbbRunMode.Properties.Items.Add("PULSE");
    cbbRunMode.Properties.Items.Add("TOGGLE");
}
/// <summary>
/// 根据模式下列表框的数据初始化寄存器
/// </summary>
public override void  PutModeFunc(N69200.APIInstrument.TDevModeFunc AValue)
{
    // The base call sets this.MF, which every switch below reads.
    base.PutModeFunc (AValue);

    switch(this.MF)
    {
        case N69200.APIInstrument.TDevModeFunc.CCD:
            {
                // The first-level and second-level labels share one mode caption and are told
                // apart by the trailing "1" and "2".
                lblSetVal1.Text = string.Format("{0}1", LangMRs.FrameMFCCD_CC);
                lblSetVal2.Text = string.Format("{0}2", LangMRs.FrameMFCCD_CC);
            }
            break;
        case N69200.APIInstrument.TDevModeFunc.CVD:
            {
                lblSetVal1.Text = string.Format("{0}1", LangMRs.FrameMFCCD_CV);
                lblSetVal2.Text = string.Format("{0}2", LangMRs.FrameMFCCD_CV); 
            }
            break;
        case N69200.APIInstrument.TDevModeFunc.CRD:
            {
                lblSetVal1.Text = string.Format("{0}1", LangMRs.FrameMFCCD_CR);
                lblSetVal2.Text = string.Format("{0}2", LangMRs.FrameMFCCD_CR);
            }
            break;
        case N69200.APIInstrument.TDevModeFunc.CPD:
            {
                lblSetVal1.Text = string.Format("{0}1", LangMRs.FrameMFCCD_CP); 
                lblSetVal2.Text = string.Format("{0}2", LangMRs.FrameMFCCD_CP); 
            }
            break;
    }

    // The unit captions below are applied after PutLabelHint, to the label texts as they stand at
    // that point.
    PutLabelHint();

    switch(this.MF)
    {
        case N69200.APIInstrument.TDevModeFunc.CCD:
            lblSetVal1.Text = FenveDor.PubTypes.PutReplaceDWCaption(lblSetVal1.Text, "([A])");
            lblSetVal2.Text = FenveDor.PubTypes.PutReplaceDWCaption(lblSetVal2.Text, "([A])");
            break;
        case N69200.APIInstrument.TDevModeFunc.CVD:
            lblSetVal1.Text = FenveDor.PubTypes.PutReplaceDWCaption(lblSetVal1.Text, "([V])");
            lblSetVal2.Text = FenveDor.PubTypes.PutReplaceDWCaption(lblSetVal2.Text, "([V])");
            break;
        case N69200.APIInstrument.TDevModeFunc.CRD:
            lblSetVal1.Text = FenveDor.PubTypes.PutReplaceDWCaption(lblSetVal1.Text, "([R])");
            lblSetVal2.Text = FenveDor.PubTypes.PutReplaceDWCaption(lblSetVal2.Text, "([R])");
            break;
        case N69200.APIInstrument.TDevModeFunc.CPD:
            lblSetVal1.Text = FenveDor.PubTypes.PutReplaceDWCaption(lblSetVal1.Text, "([W])");
            lblSetVal2.Text = FenveDor.PubTypes.PutReplaceDWCaption(lblSetVal2.Text, "([W])");
            break;
    }
    // The dwell-time labels get the same time unit in every mode.
    lblT1.Text = FenveDor.PubTypes.PutReplaceDWCaption(lblT1.Text, "([TMS])");
    lblT2.Text = FenveDor.PubTypes.PutReplaceDWCaption(lblT2.Text, "([TMS])");

    // The rate labels use the A-per-time unit for CCD, CRD and CPD and the V-per-time unit for
    // CVD.
    switch(this.MF)
    {
        case N69200.APIInstrument.TDevModeFunc.CCD:
        case N69200.APIInstrument.TDevModeFunc.CPD:
        case N69200.APIInstrument.TDevModeFunc.CRD:
        {
            lblRate1Val.Text = FenveDor.PubTypes.PutReplaceDWCaption(lblRate1Val.Text, "([A]/[TMS])");
            lblRate2Val.Text = FenveDor.PubTypes.PutReplaceDWCaption(lblRate2Val.Text, "([A]/[TMS])");
        }
        break;
        case N69200.APIInstrument.TDevModeFunc.CVD:
        {
            lblRate1Val.Text = FenveDor.PubTypes.PutReplaceDWCaption(lblRate1Val.Text, "([V]/[TMS])");
            lblRate2Val.Text = FenveDor.PubTypes.PutReplaceDWCaption(lblRate2Val.Text, "([V]/[TMS])");
        }
        break;
    }

    // Each mode has its own address block: range, run mode, two dwell times, two time-unit
    // registers, and for each range H, M and L a pair of level values and a pair of rates. For
    // example, CCD with range M maps level 1 and 2 to 219 and 220 and rates 1 and 2 to 221 and
    // 222.
    switch(this.MF)
    {
        case N69200.APIInstrument.TDevModeFunc.CCD:
        {
            FRegRange = 40;
            FRegRunMode = 135;

            FRegT1 = 45;
            FRegT2 = 46;

            FRegTDW1 = 390;
            FRegTDW2 = 391;

            FRegHSetValue1 = 41;
            FRegHSetValue2 = 42;

            FRegHRate1 = 47;
            FRegHRate2 = 48;

            FRegMSetValue1 = 219;
            FRegMSetValue2 = 220;

            FRegMRate1 = 221;
            FRegMRate2 = 222;

            FRegLSetValue1 = 43;
            FRegLSetValue2 = 44;

            FRegLRate1 = 166;
            FRegLRate2 = 167;

            break;
        }
        case N69200.APIInstrument.TDevModeFunc.CVD:
        {
            FRegRange = 138;
            FRegRunMode = 137;

            FRegT1 = 143;
            FRegT2 = 144;

            FRegTDW1 = 388;
            FRegTDW2 = 389;

            FRegHSetValue1 = 139;
            FRegHSetValue2 = 140;

            FRegHRate1 = 145;
            FRegHRate2 = 146;

            FRegMSetValue1 = 223;
            FRegMSetValue2 = 224;

            FRegMRate1 = 225;
            FRegMRate2 = 226;

            FRegLSetValue1 = 141;
            FRegLSetValue2 = 142;

            FRegLRate1 = 168;
            FRegLRate2 = 169;

            break;
        }
        case N69200.APIInstrument.TDevModeFunc.CRD:
        {
            FRegRange = 148;
            FRegRunMode = 147;

            FRegT1 = 153;
            FRegT2 = 154;

            FRegTDW1 = 392;
            FRegTDW2 = 393;

            FRegHSetValue1 = 149;
            FRegHSetValue2 = 150;

            FRegHRate1 = 155;
            FRegHRate2 = 156;

            FRegMSetValue1 = 238;
            FRegMSetValue2 = 239;

            FRegMRate1 = 240;
            FRegMRate2 = 241;

            FRegLSetValue1 = 151;
            FRegLSetValue2 = 152;

            FRegLRate1 = 170;
            FRegLRate2 = 171;

            break;
        }
        case N69200.APIInstrument.TDevModeFunc.CPD:
        {
            FRegRange = 350;
            FRegRunMode = 349;

            FRegT1 = 357;
            FRegT2 = 358;

            FRegTDW1 = 394;
            FRegTDW2 = 395;

            FRegHSetValue1 = 351;
            FRegHSetValue2 = 352;

            FRegHRate1 = 359;
            FRegHRate2 = 360;

            FRegMSetValue1 = 353;
            FRegMSetValue2 = 354;

            FRegMRate1 = 361;
            FRegMRate2 = 362;

            FRegLSetValue1 = 355;
            FRegLSetValue2 = 356;

            FRegLRate1 = 363;
            FRegLRate2 = 364;

            break;
        }
    }

    // CVD shows no rates, so their editors are hidden, and the sleep editor moves into the first
    // rate row. Because the rate editors are then invisible, TryCheckTJ and PutCmd skip them and
    // take the sleep path instead.
    if (this.MF == N69200.APIInstrument.TDevModeFunc.CVD)
    {
        lblRate1Val.Visible = false;
        edtRate1Val.Visible = false;
        lblRate2Val.Visible = false;
        edtRate2Val.Visible = false;

        lblCVSleep.Visible = true;
        edtCVSleep.Visible = true;

        // Only Top is copied, so the sleep controls keep their designer Left and size.
        lblCVSleep.Top = lblRate1Val.Top;
        edtCVSleep.Top = edtRate1Val.Top;
    }
}
/// <summary>
/// 关联设置按钮，当处于交互界面时触发设置到仪器操作
/// </summary>
private void btnVI_Put_Click(object sender, EventArgs e)
{
    // If the base check fails, nothing is sent to the instrument.
    if (!CheckTJ()) return;

    PutCmd();
}
/// <summary>
/// The body is empty, so the MgrData(false) call at the end of PutCmd has no effect in this panel.
/// </summary>
public override void MgrData(bool ARead)
{
}
/// <summary>
/// 读取仪表的量程并切换
/// </summary>
public override void ReadValueRange()
{
    // A completed read sets FInitValueRange at the end of this method, so later calls return here.
    // The early returns below leave the flag false, so a later call can try again.
    if (FInitValueRange)
        return;

    if (!this.EnabledInitDevValue)
        return;

    // A value of 0 means PutModeFunc has not mapped a mode yet, so there are no addresses to read.
    if (FRegRange <= 0)
    {
        return;
    }

    int lc;
    double lh1, lh2, lh3, lh4;
   
    // The range is read first because it decides which of the H, M and L register sets hold the
    // level and rate values.
    FChl.HostChl.ReadInt(FRegRange, out lc);

    N69200.APIInstrument.TDevCCRange lr = N69200.APIInstrument.NAPIConst.IntToDevCCRange(lc);

    // The four values start at 0, so a range code that maps to none of H, M or L shows zeros in
    // the editors.
    lh1 = 0.0;
    lh2 = 0.0;
    lh3 = 0.0;
    lh4 = 0.0;
    switch (lr)
    {
        case N69200.APIInstrument.TDevCCRange.H:
        {
            ReadFloat(FRegHSetValue1, out lh1);
            ReadFloat(FRegHSetValue2, out lh2);

            ReadFloat(FRegHRate1, out lh3);
            ReadFloat(FRegHRate2, out lh4);
        }
        break;
        case N69200.APIInstrument.TDevCCRange.M:
        {
            ReadFloat(FRegMSetValue1, out lh1);
            ReadFloat(FRegMSetValue2, out lh2);

            ReadFloat(FRegMRate1, out lh3);
            ReadFloat(FRegMRate2, out lh4);
        }
        break;
        case N69200.APIInstrument.TDevCCRange.L:
        {
            ReadFloat(FRegLSetValue1, out lh1);
            ReadFloat(FRegLSetValue2, out lh2);

            ReadFloat(FRegLRate1, out lh3);
            ReadFloat(FRegLRate2, out lh4);
        }
        break;
    }

    // The range is shown as text, and PutCmd turns that text back into a TDevCCRange with
    // GetRangeFormStrB.
    cbbRange.Text = FrameCustomMF.GetTextFromRange(lr);

    // The stored run-mode integer is used directly as the combo index, which matches the item
    // order set in the constructor.
    ReadInt(FRegRunMode, out lc);
    cbbRunMode.SelectedIndex = lc;

    PutEditValue(lh1, this.edtSetVal1, 2);
    PutEditValue(lh2, this.edtSetVal2, 2);

    PutEditValue(lh3, this.edtRate1Val, 2);
    PutEditValue(lh4, this.edtRate2Val, 2);

    double lh;
    ReadFloat(FRegT1, out lh);
    PutEditValue(lh, edtT1, 2);

    ReadFloat(FRegT2, out lh);
    PutEditValue(lh, edtT2, 2);

    // The CVD sleep value has a separate register for each range: 373 for H, 375 for M and 374 for
    // L. PutCmd writes to the same three addresses.
    if (this.MF == N69200.APIInstrument.TDevModeFunc.CVD)
    {
        lc = 0;
        switch (lr)
        {
            case N69200.APIInstrument.TDevCCRange.H:
            {
                ReadInt(373, out lc);
            }
            break;
            case N69200.APIInstrument.TDevCCRange.M:
            {
                ReadInt(375, out lc);
            }
            break;
            case N69200.APIInstrument.TDevCCRange.L:
            {
                ReadInt(374, out lc);
            }
            break;
        }
        PutEditValue(lc, edtCVSleep, -1);
    }

    // The flag is set only here, after every field has been filled.
    FInitValueRange = true;
}
/// <summary>
/// 数据采集显示
/// </summary>
public override void DoCapData(N69200.Host.TRXTimeSlice AObj)
{
    // 是否正在采集
    this.cbbRange.Enabled = !AObj.IsON;
    // Disabling these combos while AObj.IsON is true also keeps PutCmd from writing range and run
    // mode, and it skips the run-mode check in TryCheckTJ.
    this.cbbRunMode.Enabled = !AObj.IsON;
}
/// <summary>
/// 输出数据操作
/// </summary>
public override bool PutCmd()
{
    bool result;
    result = false;

    string lcaption;
    int lreg1;
    int lreg2;
    int lreg3;
    int lreg4;
    double lval;
    int lint;

    // The register set comes from the selected range text. For example, range L picks
    // FRegLSetValue1, FRegLSetValue2, FRegLRate1 and FRegLRate2.
    N69200.APIInstrument.TDevCCRange xRange = FrameCustomMF.GetRangeFormStrB(cbbRange.Text);
    
    switch (xRange)
    {
        case N69200.APIInstrument.TDevCCRange.H:
            {
                lreg1 = this.FRegHSetValue1;
                lreg2 = this.FRegHSetValue2;

                lreg3 = this.FRegHRate1;
                lreg4 = this.FRegHRate2;
            }
            break;
        case N69200.APIInstrument.TDevCCRange.M:
            {
                lreg1 = this.FRegMSetValue1;
                lreg2 = this.FRegMSetValue2;

                lreg3 = this.FRegMRate1;
                lreg4 = this.FRegMRate2;
            }
            break;
        case N69200.APIInstrument.TDevCCRange.L:
            {
                lreg1 = this.FRegLSetValue1;
                lreg2 = this.FRegLSetValue2;

                lreg3 = this.FRegLRate1;
                lreg4 = this.FRegLRate2;
            }
            break;
        // A range text that is not H, M or L ends the method with false and shows no message.
        default:
            return result;
    }


    // 量程处理
    if (cbbRange.Enabled)
    {
        // Range is written before the level values, so the values go to the range that was just
        // selected. Each failing step below shows a message through _ChkRet and returns false, and
        // any earlier writes stay on the instrument.
        if (!WriteDevRange(FRegRange, xRange))
        {
            _ChkRet(GetLabelHint(lblRange));
            return result;
        }
    }

    // 运行方式
    if (cbbRunMode.Enabled)
    {
        // The combo position is sent as the run-mode code.
        lint = cbbRunMode.SelectedIndex;
        if (!WriteInt(FRegRunMode, lint))
        {
            _ChkRet(GetLabelHint(lblRunMode));
            return result;
        }
    }

    // 第一电平值
    if (!WriteFloat(lreg1, GetEdtValue(edtSetVal1), out lcaption))
    {
        _ChkRet(GetLabelHint(lblSetVal1) + FenveDor.PubTypes.NewLines + lcaption);
        return result;
    }
    // 第二电平值
    if (!WriteFloat(lreg2, GetEdtValue(edtSetVal2), out lcaption))
    {
        _ChkRet(GetLabelHint(lblSetVal2) + FenveDor.PubTypes.NewLines + lcaption);
        return result;
    }

    // 时间单位
    if (FRegTDW1 > 0) WriteInt(FRegTDW1, 0);
    // Both time-unit registers are set to 0 whenever their address is positive, which is true in
    // every mode after PutModeFunc has run. The dwell times are written after this.
    if (FRegTDW2 > 0) WriteInt(FRegTDW2, 0);

    // 电平持续时间
    if (!WriteFloat(FRegT1, GetEdtValue(edtT1), out lcaption))
    {
        _ChkRet(GetLabelHint(lblT1) + FenveDor.PubTypes.NewLines + lcaption);
        return result;
    }
    // 电平持续时间
    if (!WriteFloat(FRegT2, GetEdtValue(edtT2), out lcaption))
    {
        _ChkRet(GetLabelHint(lblT2) + FenveDor.PubTypes.NewLines + lcaption);
        return result;
    }

    // 第一电平速率
    if (edtRate1Val.Visible)
    {
        // A rate of zero or less is not sent, so the register keeps its current value.
        lval = GetEdtValue(edtRate1Val);
        if (lval > 0)
        {
            if (!WriteFloat(lreg3, lval, out lcaption))
            {
                _ChkRet(GetLabelHint(lblRate1Val) + FenveDor.PubTypes.NewLines + lcaption);
                return result;
            }
        }
    }
    // 第二电平速率
    if (edtRate2Val.Visible)
    {
        lval = GetEdtValue(edtRate2Val);
        if (lval > 0)
        {
            if (!WriteFloat(lreg4, lval, out lcaption))
            {
                _ChkRet(GetLabelHint(lblRate2Val) + FenveDor.PubTypes.NewLines + lcaption);
                return result;
            }
        }
    }

    // The sleep address is chosen per range with the same 373/375/374 mapping that ReadValueRange
    // uses. The value is read from the editor as an integer.
    if (this.MF == N69200.APIInstrument.TDevModeFunc.CVD)
    {
        if (this.edtCVSleep.Visible)
        {
            int lreg5 = 373;
            switch (xRange)
            {
                case N69200.APIInstrument.TDevCCRange.H:
                {
                    lreg5 = 373;
                }
                break;
                case N69200.APIInstrument.TDevCCRange.M:
                {
                    lreg5 = 375;
                }
                break;
                case N69200.APIInstrument.TDevCCRange.L:
                {
                    lreg5 = 374;
                }
                break;
            }
            lint = this.GetEdtValueInt(this.edtCVSleep);
            if (!this.WriteInt(lreg5, lint))
            {
                _ChkRet(this.GetLabelHint(this.lblCVSleep) + FenveDor.PubTypes.NewLines + CPub.TAppPublic.C_Error);
                return result;
            }
        }
    }

    MgrData(false);
    // Reaching here means that every enabled or visible field was written without a failure.
    result = true;

    return result;
}
/// <summary>
/// 设置检查提示
/// </summary>
private void _ChkRet(string A1)
{
    // The message is shown to the user; the caller then returns false itself.
    FenveDor.PublicSys.InfMsg(A1);
}
/// <summary>
/// 检查测试界面
/// </summary>
public override bool TryCheckTJ(ref string AHint)
{
    bool result;
    result = false;

    // The range combo is checked even when it is disabled, because PutCmd always needs a range to
    // pick the register set.
    if (cbbRange.SelectedIndex < 0)
    {
        AHint = GetLabelHint(lblRange) + "," + CPub.TAppPublic.C_Error;
        return result;
    }
    // The run mode is checked only when the combo is enabled, which matches when PutCmd writes it.
    if (cbbRunMode.Enabled && cbbRunMode.SelectedIndex < 0)
    {
        AHint = GetLabelHint(lblRunMode) + "," + CPub.TAppPublic.C_Error;
        return result;
    }

    string lerr;
    double x;

    N69200.APIInstrument.TDevCCRange lRange = FrameCustomMF.GetRangeFormStrB(cbbRange.Text);

    x = GetEdtValue(edtSetVal1);
    // Both levels are checked against limits that depend on the mode and the selected range. The
    // first check that fails sets AHint and stops the checking.
    if (!RangeConfig.InRangeCCValue(this.MF, lRange, x, out lerr))
    {
        AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetVal1), lerr);
        return result;
    }
    x = GetEdtValue(edtSetVal2);
    if (!RangeConfig.InRangeCCValue(this.MF, lRange, x, out lerr))
    {
        AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetVal2), lerr);
        return result;
    }

    // The dwell times are checked without the mode or range.
    x = GetEdtValue(edtT1);
    if (!RangeConfig.InRangeCCDTime(x, out lerr))
    {
        AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblT1), lerr);
        return result;
    }
    x = GetEdtValue(edtT2);
    if (!RangeConfig.InRangeCCDTime(x, out lerr))
    {
        AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblT2), lerr);
        return result;
    }

    // The rates are checked only when they are visible, so CVD skips these checks and uses the
    // sleep check instead.
    if (edtRate1Val.Visible)
    {
        x = GetEdtValue(edtRate1Val);
        if (!RangeConfig.InRangeCCSLEW(this.MF, lRange, x, out lerr))
        {
            AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblRate1Val), lerr);
            return result;
        }
    }
    if (edtRate2Val.Visible)
    {
        x = GetEdtValue(edtRate2Val);
        if (!RangeConfig.InRangeCCSLEW(this.MF, lRange, x, out lerr))
        {
            AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblRate2Val), lerr);
            return result;
        }
    }

    if (this.MF == N69200.APIInstrument.TDevModeFunc.CVD)
    {
        if (this.edtCVSleep.Visible)
        {
            int lvalue = this.GetEdtValueInt(this.edtCVSleep);
            if (!RangeConfig.InRangeCVSleep(lvalue, out lerr))
            {
                AHint = G_AppGlobal.FmtLblHintB(GetLabelHint(lblCVSleep), lerr);
                return result;
            }
        }
    }

    result = true;
    return result;
}
/// <summary>
/// 设置按钮可见性
/// </summary>
public override void PutVisiblePutBtn(bool AValue)
{
    // This shows or hides only the set button, so a hidden button leaves the editors on screen.
    this.btnVI_Put.Visible = AValue;
}

protected override void Dispose(bool disposing)
{
    // The designer container is disposed only on an explicit dispose, before the base class cleans
    // up.
    if (disposing && (components != null))
    {
        components.Dispose();
    }
    base.Dispose(disposing);
}

/// <summary>
/// Designer layout: each control takes its position and texts from the resource file, and the only
/// event that is wired is the set button's Click.
/// </summary>
private void InitializeComponent()
{
    System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FrameMFCCD));
    this.pnlWork = new System.Windows.Forms.Panel();
    this.edtCVSleep = new DevExpress.XtraEditors.TextEdit();
    this.lblCVSleep = new DevExpress.XtraEditors.LabelControl();
    this.edtT2 = new DevExpress.XtraEditors.TextEdit();
    this.lblT2 = new DevExpress.XtraEditors.LabelControl();
    this.edtT1 = new DevExpress.XtraEditors.TextEdit();
    this.lblT1 = new DevExpress.XtraEditors.LabelControl();
    this.edtSetVal2 = new DevExpress.XtraEditors.TextEdit();
    this.lblSetVal2 = new DevExpress.XtraEditors.LabelControl();
    this.cbbRunMode = new DevExpress.XtraEditors.ComboBoxEdit();
    this.lblRunMode = new DevExpress.XtraEditors.LabelControl();
    this.cbbRange = new DevExpress.XtraEditors.ComboBoxEdit();
    this.lblRange = new DevExpress.XtraEditors.LabelControl();
    this.edtSetVal1 = new DevExpress.XtraEditors.TextEdit();
    this.lblSetVal1 = new DevExpress.XtraEditors.LabelControl();
    this.edtRate2Val = new DevExpress.XtraEditors.TextEdit();
    this.lblRate2Val = new DevExpress.XtraEditors.LabelControl();
    this.edtRate1Val = new DevExpress.XtraEditors.TextEdit();
    this.lblRate1Val = new DevExpress.XtraEditors.LabelControl();
    this.pnlBtn = new System.Windows.Forms.Panel();
    this.btnVI_Put = new DevExpress.XtraEditors.SimpleButton();
    this.pnlWork.SuspendLayout();
    ((System.ComponentModel.ISupportInitialize)(this.edtCVSleep.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.edtT2.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.edtT1.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.edtSetVal2.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.cbbRunMode.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.cbbRange.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.edtSetVal1.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.edtRate2Val.Properties)).BeginInit();
    ((System.ComponentModel.ISupportInitialize)(this.edtRate1Val.Properties)).BeginInit();
    this.pnlBtn.SuspendLayout();
    this.SuspendLayout();
    // 
    // pnlWork
    // 
    this.pnlWork.Controls.Add(this.edtCVSleep);
    this.pnlWork.Controls.Add(this.lblCVSleep);
    this.pnlWork.Controls.Add(this.edtT2);
    this.pnlWork.Controls.Add(this.lblT2);
    this.pnlWork.Controls.Add(this.edtT1);
    this.pnlWork.Controls.Add(this.lblT1);
    this.pnlWork.Controls.Add(this.edtSetVal2);
    this.pnlWork.Controls.Add(this.lblSetVal2);
    this.pnlWork.Controls.Add(this.cbbRunMode);
    this.pnlWork.Controls.Add(this.lblRunMode);
    this.pnlWork.Controls.Add(this.cbbRange);
    this.pnlWork.Controls.Add(this.lblRange);
    this.pnlWork.Controls.Add(this.edtSetVal1);
    this.pnlWork.Controls.Add(this.lblSetVal1);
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
    // edtT2
    // 
    resources.ApplyResources(this.edtT2, "edtT2");
    this.edtT2.Name = "edtT2";
    // 
    // lblT2
    // 
    resources.ApplyResources(this.lblT2, "lblT2");
    this.lblT2.Name = "lblT2";
    // 
    // edtT1
    // 
    resources.ApplyResources(this.edtT1, "edtT1");
    this.edtT1.Name = "edtT1";
    // 
    // lblT1
    // 
    resources.ApplyResources(this.lblT1, "lblT1");
    this.lblT1.Name = "lblT1";
    // 
    // edtSetVal2
    // 
    resources.ApplyResources(this.edtSetVal2, "edtSetVal2");
    this.edtSetVal2.Name = "edtSetVal2";
    // 
    // lblSetVal2
    // 
    resources.ApplyResources(this.lblSetVal2, "lblSetVal2");
    this.lblSetVal2.Name = "lblSetVal2";
    // 
    // cbbRunMode
    // 
    resources.ApplyResources(this.cbbRunMode, "cbbRunMode");
    this.cbbRunMode.Name = "cbbRunMode";
    this.cbbRunMode.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] {
        new DevExpress.XtraEditors.Controls.EditorButton(((DevExpress.XtraEditors.Controls.ButtonPredefines)(resources.GetObject("cbbRunMode.Properties.Buttons"))))});
    this.cbbRunMode.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
    // 
    // lblRunMode
    // 
    resources.ApplyResources(this.lblRunMode, "lblRunMode");
    this.lblRunMode.Name = "lblRunMode";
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
    // edtSetVal1
    // 
    resources.ApplyResources(this.edtSetVal1, "edtSetVal1");
    this.edtSetVal1.Name = "edtSetVal1";
    // 
    // lblSetVal1
    // 
    resources.ApplyResources(this.lblSetVal1, "lblSetVal1");
    this.lblSetVal1.Name = "lblSetVal1";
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
    // FrameMFCCD
    // 
    resources.ApplyResources(this, "$this");
    this.Controls.Add(this.pnlWork);
    this.Controls.Add(this.pnlBtn);
    this.Name = "FrameMFCCD";
    this.pnlWork.ResumeLayout(false);
    this.pnlWork.PerformLayout();
    ((System.ComponentModel.ISupportInitialize)(this.edtCVSleep.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.edtT2.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.edtT1.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.edtSetVal2.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.cbbRunMode.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.cbbRange.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.edtSetVal1.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.edtRate2Val.Properties)).EndInit();
    ((System.ComponentModel.ISupportInitialize)(this.edtRate1Val.Properties)).EndInit();
    this.pnlBtn.ResumeLayout(false);
    this.ResumeLayout(false);
}
}
}
