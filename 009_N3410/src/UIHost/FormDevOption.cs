/*
 * Lets the user edit six non-negative values, a V-labelled and an A-labelled spin edit in each of
 * three channel groups, for one host port. PutChl must run before the dialog is used: it stores
 * the port in FHP and loads the values from the ini section named by the device's NID. On OK the
 * values are validated, written to the device as floats to registers 0x0F through 0x14, and only
 * after every write succeeds are they saved back to the ini file and FIsUpdate set.
 */
using System;
using System.Windows.Forms;

using CPub;
using FenveDor;
using N3410.Host;

namespace N3410.UIHost
{
  /// <summary>
  /// 测试参数对话框
  /// </summary>
  internal partial class FormDevOption : CPub.TCustomDlgFormV2
  {
    /// <summary>
    /// 当前通道
    /// </summary>
    private THostPort FHP;
  
    /// <summary>
    /// 初始化
    /// </summary>
    public FormDevOption()
    {
      InitializeComponent();

      PutLabelHint();
      // The unit text is applied only to the channel 1 labels; channels 2 and 3 then copy those
      // finished captions, so all three groups show the same wording.
      lblBHV1.Text = PubTypes.PutReplaceDWCaption(lblBHV1.Text, "([V])");
      lblBHA1.Text = PubTypes.PutReplaceDWCaption(lblBHA1.Text, "([A])");
      lblBHV2.Text = lblBHV1.Text;
      lblBHA2.Text = lblBHA1.Text;
      lblBHV3.Text = lblBHV1.Text;
      lblBHA3.Text = lblBHA1.Text;
    }

    #region 事件
    /// <summary>
    /// 确认按钮
    /// </summary>
    private void btnOK_Click(object sender, EventArgs e)
    {
      // The dialog stays open when validation or any device write fails, so the user can correct
      // the value and try again.
      if (PutOK())
        Close();
    }

    /// <summary>
    /// 取消按钮
    /// </summary>
    private void btnCancel_Click(object sender, EventArgs e)
    {
      Close();
    }

    #endregion

    #region 私有方法

    /// <summary>
    /// 确认更新
    /// </summary>
    private bool PutOK()
    {
      Boolean Result = false;
      if (!CheckTJ())
        return Result;

      String TmpStr;
      // Device writes happen before the ini save, so a failure partway leaves the earlier
      // registers already written on the device while the ini file still holds the old values.
      if (!PutCmd(out TmpStr))
      {
        PublicSys.InfMsg(TAppPublic.C_Error + PubTypes.NewLines + TmpStr);
        return Result;
      }

      // Saving only after all six writes succeed keeps the ini values in step with what the device
      // last accepted.
      MgrData(false);
      FIsUpdate = true;

      return true;
    }

    /// <summary>
    /// 检查条件
    /// </summary>
    private Boolean CheckTJ()
    {
      Boolean Result = false;
      String TmpCH = grpCH1.Text;
      // Zero is accepted; only negative values are rejected. Checks stop at the first failure, in
      // the order channel 1 V, channel 1 A, then channels 2 and 3, and report the group caption
      // and the label hint.
      if (edtBHV1.Value < 0)
      {
        PublicSys.InfMsg(TmpCH + "," + GetLabelHint(lblBHV1) + "," + TAppPublic.C_Error);
        return Result;
      }

      if (edtBHA1.Value < 0)
      {
        PublicSys.InfMsg(TmpCH + "," + GetLabelHint(lblBHA1) + "," + TAppPublic.C_Error);
        return Result;
      }

      TmpCH = grpCH2.Text;
      if (edtBHV2.Value < 0)
      {
        PublicSys.InfMsg(TmpCH + "," + GetLabelHint(lblBHV1) + "," + TAppPublic.C_Error);
        return Result;
      }

      if (edtBHA2.Value < 0)
      {
        PublicSys.InfMsg(TmpCH + "," + GetLabelHint(lblBHA1) + "," + TAppPublic.C_Error);
        return Result;
      }

      TmpCH = grpCH3.Text;
      if (edtBHV3.Value < 0)
      {
        PublicSys.InfMsg(TmpCH + "," + GetLabelHint(lblBHV1) + "," + TAppPublic.C_Error);
        return Result;
      }

      if (edtBHA3.Value < 0)
      {
        PublicSys.InfMsg(TmpCH + "," + GetLabelHint(lblBHA1) + "," + TAppPublic.C_Error);
        return Result;
      }

      Result = true;
      return Result;
    }

    /// <summary>
    /// 处理数据
    /// </summary>
    /// <param name="ARead">读入</param>
    private void MgrData(Boolean ARead)
    {
      if (ARead)
      {
        // The ini keys are the register numbers as decimal strings, so 0x0F becomes "15" and 0x14
        // becomes "20"; a missing key falls back to 0. These are the same numbers PutCmd writes
        // to, so each key mirrors one device register.
        edtBHV1.Value = (Decimal)PublicSys.ReadIni(FHP.DevID.NID, 0x0F.ToString(), 0);
        edtBHA1.Value = (Decimal)PublicSys.ReadIni(FHP.DevID.NID, 0x10.ToString(), 0);
        edtBHV2.Value = (Decimal)PublicSys.ReadIni(FHP.DevID.NID, 0x11.ToString(), 0);
        edtBHA2.Value = (Decimal)PublicSys.ReadIni(FHP.DevID.NID, 0x12.ToString(), 0);
        edtBHV3.Value = (Decimal)PublicSys.ReadIni(FHP.DevID.NID, 0x13.ToString(), 0);
        edtBHA3.Value = (Decimal)PublicSys.ReadIni(FHP.DevID.NID, 0x14.ToString(), 0);
      }
      else
      {
        PublicSys.WriteIni(FHP.DevID.NID, 0x0F.ToString(), edtBHV1.Value);
        PublicSys.WriteIni(FHP.DevID.NID, 0x10.ToString(), edtBHA1.Value);
        PublicSys.WriteIni(FHP.DevID.NID, 0x11.ToString(), edtBHV2.Value);
        PublicSys.WriteIni(FHP.DevID.NID, 0x12.ToString(), edtBHA2.Value);
        PublicSys.WriteIni(FHP.DevID.NID, 0x13.ToString(), edtBHV3.Value);
        PublicSys.WriteIni(FHP.DevID.NID, 0x14.ToString(), edtBHA3.Value);
      }
    }

    #endregion

    #region 输出函数
    /// <summary>
    /// 由外部传入参数
    /// </summary>
    /// <param name="AHP">当前通道</param>
    public void PutChl(THostPort AHP)
    {
      // Every later read, write and device command goes through FHP, so this call must come before
      // MgrData or PutOK can run.
      FHP = AHP;
      MgrData(true);
    }

    /// <summary>
    /// 启动所有修改项
    /// </summary>
    /// <param name="AErrStr">参数</param>
    private Boolean PutCmd(out String AErrStr)
    {
      Boolean Result = false;
      AErrStr = "";

      String TmpStr;
      String TmpCH = grpCH1.Text;
      // Each value is converted from its spin edit to a float before being sent. The first failed
      // write returns false with a message built from the group caption, label hint, error text
      // and the port's own message, and the remaining registers are skipped.
      Result = FHP.NTXPort.WriteFloat(0x0F, TAppDevExpress.SpinEditToFloat(edtBHV1), out TmpStr);
      if (!Result)
      {
        AErrStr = TmpCH + "," + GetLabelHint(lblBHV1) + TAppPublic.C_Error + PubTypes.NewLines + TmpStr;
        return Result;
      }

      Result = FHP.NTXPort.WriteFloat(0x10, TAppDevExpress.SpinEditToFloat(edtBHA1), out TmpStr);
      if (!Result)
      {
        AErrStr = TmpCH + "," + GetLabelHint(lblBHA1) + TAppPublic.C_Error + PubTypes.NewLines + TmpStr;
        return Result;
      }

      TmpCH = grpCH2.Text;
      Result = FHP.NTXPort.WriteFloat(0x11, TAppDevExpress.SpinEditToFloat(edtBHV2), out TmpStr);
      if (!Result)
      {
        AErrStr = TmpCH + "," + GetLabelHint(lblBHV1) + TAppPublic.C_Error + PubTypes.NewLines + TmpStr;
        return Result;
      }

      Result = FHP.NTXPort.WriteFloat(0x12, TAppDevExpress.SpinEditToFloat(edtBHA2), out TmpStr);
      if (!Result)
      {
        AErrStr = TmpCH + "," + GetLabelHint(lblBHA1) + TAppPublic.C_Error + PubTypes.NewLines + TmpStr;
        return Result;
      }

      TmpCH = grpCH3.Text;
      Result = FHP.NTXPort.WriteFloat(0x13, TAppDevExpress.SpinEditToFloat(edtBHV3), out TmpStr);
      if (!Result)
      {
        AErrStr = TmpCH + "," + GetLabelHint(lblBHV1) + TAppPublic.C_Error + PubTypes.NewLines + TmpStr;
        return Result;
      }

      Result = FHP.NTXPort.WriteFloat(0x14, TAppDevExpress.SpinEditToFloat(edtBHA3), out TmpStr);
      if (!Result)
      {
        AErrStr = TmpCH + "," + GetLabelHint(lblBHA1) + TAppPublic.C_Error + PubTypes.NewLines + TmpStr;
        return Result;
      }

      // This is reached only when all six writes succeeded, so Result is true here.
      return Result;
    }

    #endregion
  }
}
