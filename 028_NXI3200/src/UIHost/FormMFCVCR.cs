/*
 * Edits one instrument mode's settings: a set value, two rates, a CR value, a range and, for mode
 * FC_CV only, a sleep value. PutMF must run first, because it assigns the register numbers the
 * other overrides use. MgrData copies the edits to and from the channel's INI store.
 * ReadValueRange and PutCmd read and write the live device while holding the channel port lock.
 * CheckTJ checks the edits against RangeConfig limits.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using NXI3200.Host;
using NXI3200.Public;
using CPub;
using CPubN611;
using CPubN611.APIInstrument;
using FenveDor;

namespace NXI3200.UIHost
{
	internal class FormMFCVCR : FormCustomMF
	{
		private System.ComponentModel.IContainer components;
		private SimpleButton btnOK;
		private SimpleButton btnCancel;
		private PanelControl pnlWork;
		private TextEdit edtRate1Val;
		private LabelControl lblRate1Val;
		private SimpleButton btnApply;
		private LabelControl lblSetVal;
		private LabelControl lblRate2Val;
		private TextEdit edtSetVal;
		private TextEdit edtRate2Val;
		private ComboBoxEdit cbbRange;
		private LabelControl lblRange;

		/// <summary>
		/// Register number for the range; zero until PutMF runs, and the range code is skipped
		/// while it is not positive.
		/// </summary>
		private int FRegRange;

		/// <summary>
		/// The H registers serve range CC_5V and the L registers serve CC_05V, as chosen in
		/// ReadValueRange and PutCmd.
		/// </summary>
		private int FRegHSetValue_f;

		private int FRegHRate1_f;

		private int FRegHRate2_f;

		private int FRegLSetValue_f;

		private int FRegLRate1_f;

		private int FRegLRate2_f;

		private TextEdit edtCRSet;

		private LabelControl lblCRSet;

		/// <summary>
		/// One CR register serves both ranges.
		/// </summary>
		private int FRegCRSet;

		/// <summary>
		/// Stays zero unless PutMF receives FC_CV, and zero turns off every sleep read, write and
		/// check.
		/// </summary>
		private int FRegH_CVSleep;

		private int FRegL_CVSleep;

		private TextEdit edtCVSleep;

		private LabelControl lblCVSleep;

		/// <summary>
		/// The sleep controls stay hidden until PutMF enables them. MgrData saves the range as
		/// SelectedIndex, so the order of items from LoadRangeStrList is part of the saved format.
		/// </summary>
		public FormMFCVCR()
		{
			InitializeComponent();
			btnCancel.Click += btnCancel_Click;
			btnOK.Click += btnOK_Click;
			btnApply.Click += btnApply_Click;
			lblCVSleep.Visible = false;
			edtCVSleep.Visible = false;
			cbbRange.Properties.Items.Clear();
			TStringList lvList = new TStringList();
			LoadRangeStrList(lvList);
			for (int i = 0; i < lvList.Count; i++)
			{
				cbbRange.Properties.Items.Add(lvList[i]);
			}
		}

		public override void PutMF(APIInstrument.TDevModeFunc AMF)
		{
			base.PutMF(AMF);
			// Assigning lblSetVal first means the unit text added on the next lines does not build
			// up on it.
			lblSetVal.Text = LangMRs.FrameMFCC_CV;
			PutLabelHint();
			lblSetVal.Text += G_AppGlobal.GetDWV(ALongTitle: true);
			lblRate1Val.Text += G_AppGlobal.GetRateA(ALongTitle: true);
			lblRate2Val.Text += G_AppGlobal.GetRateA(ALongTitle: true);
			lblCRSet.Text += G_AppGlobal.GetDWR(ALongTitle: true);
			FRegRange = 372;
			FRegHSetValue_f = 370;
			FRegHRate1_f = 373;
			FRegHRate2_f = 374;
			FRegLSetValue_f = 371;
			FRegLRate1_f = 375;
			FRegLRate2_f = 376;
			FRegCRSet = 377;
			// Any other mode leaves the sleep register fields unchanged, which is zero on a new
			// form.
			if (AMF == APIInstrument.TDevModeFunc.FC_CV)
			{
				FRegH_CVSleep = 378;
				FRegL_CVSleep = 379;
				lblCVSleep.Visible = true;
				edtCVSleep.Visible = true;
			}
		}

		/// <summary>
		/// The INI entries are keyed by the H register numbers, so one saved value per field is
		/// shared by both ranges.
		/// </summary>
		protected override void MgrData(bool ARead, TChlPage AChl)
		{
			if (FRegRange > 0)
			{
				if (ARead)
				{
					// With no saved entry the index is 0, which selects the first range item.
					cbbRange.SelectedIndex = AChl.INIMgr.ReadRegValueInt(FRegRange, 0);
				}
				else
				{
					AChl.INIMgr.WriteRegValue(FRegRange, cbbRange.SelectedIndex);
				}
			}
			if (ARead)
			{
				edtSetVal.Text = AChl.INIMgr.ReadRegValue(FRegHSetValue_f, "0");
				edtCRSet.Text = AChl.INIMgr.ReadRegValue(FRegCRSet, "0");
				edtRate1Val.Text = AChl.INIMgr.ReadRegValue(FRegHRate1_f, "0");
				edtRate2Val.Text = AChl.INIMgr.ReadRegValue(FRegHRate2_f, "0");
			}
			else
			{
				AChl.INIMgr.WriteRegValue(FRegHSetValue_f, edtSetVal.Text);
				AChl.INIMgr.WriteRegValue(FRegCRSet, edtCRSet.Text);
				AChl.INIMgr.WriteRegValue(FRegHRate1_f, edtRate1Val.Text);
				AChl.INIMgr.WriteRegValue(FRegHRate2_f, edtRate2Val.Text);
			}
			if (FRegH_CVSleep > 0)
			{
				if (ARead)
				{
					edtCVSleep.Text = AChl.INIMgr.ReadRegValue(FRegH_CVSleep, "0");
				}
				else
				{
					AChl.INIMgr.WriteRegValue(FRegH_CVSleep, edtCVSleep.Text);
				}
			}
		}

		protected override void ReadValueRange(TChlPage AChl)
		{
			double AVal = 0.0;
			double AVal2 = 0.0;
			double AVal3 = 0.0;
			// A failed read keeps the saved value in its edit.
			bool AValOk = true, AVal2Ok = true, AVal3Ok = true, AIntOk = true;
			AChl.HostChl.LockPort();
			try
			{
				int AInt = 0;
				TDevCCRange tDevCCRange = TDevCCRange.CC_5V;
				if (FRegRange > 0)
				{
					// A failed read keeps the saved range in its box.
					tDevCCRange = GetRangeFormStrB(cbbRange.Text);
					// A successful device read replaces the range taken from the box.
					if (AChl.HostChl.ReadInt(FRegRange, out AInt))
						tDevCCRange = NAPIConst.IntToDevCCRange(AInt);
				}
				// A range other than these two leaves the values at 0 and their flags true, so the
				// edits show 0.
				switch (tDevCCRange)
				{
				case TDevCCRange.CC_5V:
					AValOk = AChl.HostChl.ReadFloat(FRegHSetValue_f, out AVal);
					AVal2Ok = AChl.HostChl.ReadFloat(FRegHRate1_f, out AVal2);
					AVal3Ok = AChl.HostChl.ReadFloat(FRegHRate2_f, out AVal3);
					break;
				case TDevCCRange.CC_05V:
					AValOk = AChl.HostChl.ReadFloat(FRegLSetValue_f, out AVal);
					AVal2Ok = AChl.HostChl.ReadFloat(FRegLRate1_f, out AVal2);
					AVal3Ok = AChl.HostChl.ReadFloat(FRegLRate2_f, out AVal3);
					break;
				}
				cbbRange.Text = FormCustomMF.GetTextFromRange(tDevCCRange);
				// The third argument differs by field: 3 for the set and CR values, 1 for the
				// rates, -1 for the sleep integer.
				if (AValOk) PutEditValue(AVal, edtSetVal, 3);
				if (AVal2Ok) PutEditValue(AVal2, edtRate1Val, 1);
				if (AVal3Ok) PutEditValue(AVal3, edtRate2Val, 1);
				// CR is read from its one register whatever the range.
				if (AChl.HostChl.ReadFloat(FRegCRSet, out AVal))
					PutEditValue(AVal, edtCRSet, 3);
				if (FRegH_CVSleep > 0)
				{
					AInt = 0;
					switch (tDevCCRange)
					{
					case TDevCCRange.CC_5V:
						AIntOk = AChl.HostChl.ReadInt(FRegH_CVSleep, out AInt);
						break;
					case TDevCCRange.CC_05V:
						AIntOk = AChl.HostChl.ReadInt(FRegL_CVSleep, out AInt);
						break;
					}
					if (AIntOk) PutEditValue(AInt, edtCVSleep, -1);
				}
			}
			finally
			{
				AChl.HostChl.UnlockPort();
			}
		}

		/// <summary>
		/// Fields are checked in screen order, and the first failure shows a hint and returns
		/// false. Text that does not parse is read as -99 and still goes through its range check.
		/// </summary>
		protected override bool CheckTJ()
		{
			bool result = false;
			if (cbbRange.Visible && cbbRange.SelectedIndex < 0)
			{
				PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblRange), ""));
				return result;
			}
			TDevCCRange tDevCCAbsRange = GetRangeFormStrB(cbbRange.Text);
			double ADevCmd = TAppDevExpress.GetEdtValue(edtSetVal, -99);
			if (!InRangeSetValue(tDevCCAbsRange, ADevCmd, out var ARangeTStr))
			{
				PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblSetVal), ARangeTStr));
				return result;
			}
			ADevCmd = TAppDevExpress.GetEdtValue(edtCRSet, -99);
			// CR and both rates are checked against CC_5V limits whatever range is selected.
			if (!RangeConfig.InRangeR(TDevCCRange.CC_5V, ADevCmd, out ARangeTStr))
			{
				PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblCRSet), ARangeTStr));
				return result;
			}
			if (edtRate1Val.Visible)
			{
				ADevCmd = TAppDevExpress.GetEdtValue(edtRate1Val, -99);
				if (!InRangeSlew(ADevCmd, out ARangeTStr))
				{
					PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblRate1Val), ARangeTStr));
					return result;
				}
			}
			if (edtRate2Val.Visible)
			{
				ADevCmd = TAppDevExpress.GetEdtValue(edtRate2Val, -99);
				if (!InRangeSlew(ADevCmd, out ARangeTStr))
				{
					PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblRate2Val), ARangeTStr));
					return result;
				}
			}
			// The short-circuit skips the sleep check when no sleep register is assigned.
			if (FRegH_CVSleep > 0 && edtCVSleep.Visible && !TPubCustomHostChlRange.InRangeCVSleep(TAppDevExpress.GetEdtValueInt(edtCVSleep, -99), ref ARangeTStr))
			{
				PublicSys.InfMsg(G_AppGlobal.FmtLblHintB(GetLabelHint(lblCVSleep), ARangeTStr));
				return result;
			}
			return true;
		}

		private bool InRangeSetValue(TDevCCRange ADevRange, double AValue, out string AErr)
		{
			return RangeConfig.InRangeV(ADevRange, AValue, out AErr);
		}

		private bool InRangeSlew(double AValue, out string AErr)
		{
			return RangeConfig.InRangeASLEW(TDevCCRange.CC_5V, AValue, out AErr);
		}

		/// <summary>
		/// Writes the range first and then each visible value to the register set for that range.
		/// The first failed write stops the sequence, and earlier writes stay on the device.
		/// AErrStr holds the field's label hint, a line break and the device error.
		/// </summary>
		protected override bool PutCmd(TChlPage AChl, ref string AErrStr)
		{
			bool result = false;
			AErrStr = "";
			TDevCCRange aRange = GetRangeFormStrB(cbbRange.Text);
			int aRegSetValue;
			int aRegRate1;
			int aRegRate2;
			// Any range other than CC_05V, including an unparsed one, uses the H registers.
			if (aRange == TDevCCRange.CC_05V)
			{
				aRegSetValue = FRegLSetValue_f;
				aRegRate1 = FRegLRate1_f;
				aRegRate2 = FRegLRate2_f;
			}
			else
			{
				aRegSetValue = FRegHSetValue_f;
				aRegRate1 = FRegHRate1_f;
				aRegRate2 = FRegHRate2_f;
			}
			AChl.HostChl.LockPort();
			try
			{
				// A hidden or disabled range box leaves the device range unchanged, while values
				// still go to the registers chosen from the box text.
				if (cbbRange.Visible && cbbRange.Enabled)
				{
					result = WriteDevRange(AChl, FRegRange, aRange);
					if (!result)
					{
						AErrStr = GetLabelHint(lblRange) + PubTypes.NewLines + TAppPublic.C_Error;
						return result;
					}
				}
				result = AChl.HostChl.WriteFloat(aRegSetValue, TAppDevExpress.GetEdtValue(edtSetVal, -99), out var AErr, "");
				if (!result)
				{
					AErrStr = GetLabelHint(lblSetVal) + PubTypes.NewLines + AErr;
					return result;
				}
				if (edtCRSet.Visible)
				{
					result = AChl.HostChl.WriteFloat(FRegCRSet, TAppDevExpress.GetEdtValue(edtCRSet, -99), out AErr, "");
					if (!result)
					{
						AErrStr = GetLabelHint(lblCRSet) + PubTypes.NewLines + AErr;
						return result;
					}
				}
				if (edtRate1Val.Visible)
				{
					result = AChl.HostChl.WriteFloat(aRegRate1, TAppDevExpress.GetEdtValue(edtRate1Val, -99), out AErr, "");
					if (!result)
					{
						AErrStr = GetLabelHint(lblRate1Val) + PubTypes.NewLines + AErr;
						return result;
					}
				}
				if (edtRate2Val.Visible)
				{
					result = AChl.HostChl.WriteFloat(aRegRate2, TAppDevExpress.GetEdtValue(edtRate2Val, -99), out AErr, "");
					if (!result)
					{
						AErrStr = GetLabelHint(lblRate2Val) + PubTypes.NewLines + AErr;
						return result;
					}
				}
				if (FRegH_CVSleep > 0)
				{
					// The sleep register follows the same range choice as the set value.
					int aRegCVSleep = (aRange == TDevCCRange.CC_05V) ? FRegL_CVSleep : FRegH_CVSleep;
					result = AChl.HostChl.WriteInt(aRegCVSleep, TAppDevExpress.GetEdtValueInt(edtCVSleep, -99), out AErr);
					if (!result)
					{
						AErrStr = GetLabelHint(lblCVSleep) + PubTypes.NewLines + AErr;
						return result;
					}
				}
				result = true;
			}
			finally
			{
				// The lock is released even when a write returns early or throws.
				AChl.HostChl.UnlockPort();
			}
			return result;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the controls and loads their layout from resources. HideTextEditor makes cbbRange
		/// pick-only, so its Text is either a list item or empty.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(NXI3200.UIHost.FormMFCVCR));
			btnOK = new DevExpress.XtraEditors.SimpleButton();
			btnCancel = new DevExpress.XtraEditors.SimpleButton();
			pnlWork = new DevExpress.XtraEditors.PanelControl();
			edtCRSet = new DevExpress.XtraEditors.TextEdit();
			lblCRSet = new DevExpress.XtraEditors.LabelControl();
			edtCVSleep = new DevExpress.XtraEditors.TextEdit();
			lblCVSleep = new DevExpress.XtraEditors.LabelControl();
			cbbRange = new DevExpress.XtraEditors.ComboBoxEdit();
			lblRange = new DevExpress.XtraEditors.LabelControl();
			edtRate2Val = new DevExpress.XtraEditors.TextEdit();
			lblRate2Val = new DevExpress.XtraEditors.LabelControl();
			edtSetVal = new DevExpress.XtraEditors.TextEdit();
			lblSetVal = new DevExpress.XtraEditors.LabelControl();
			edtRate1Val = new DevExpress.XtraEditors.TextEdit();
			lblRate1Val = new DevExpress.XtraEditors.LabelControl();
			btnApply = new DevExpress.XtraEditors.SimpleButton();
			((System.ComponentModel.ISupportInitialize)(pnlWork)).BeginInit();
			pnlWork.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(edtCRSet.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(edtCVSleep.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(cbbRange.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(edtRate2Val.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(edtSetVal.Properties)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(edtRate1Val.Properties)).BeginInit();
			SuspendLayout();
			resources.ApplyResources(btnOK, "btnOK");
			btnOK.Name = "btnOK";
			resources.ApplyResources(btnCancel, "btnCancel");
			btnCancel.Name = "btnCancel";
			resources.ApplyResources(pnlWork, "pnlWork");
			pnlWork.Controls.Add(edtCRSet);
			pnlWork.Controls.Add(lblCRSet);
			pnlWork.Controls.Add(edtCVSleep);
			pnlWork.Controls.Add(lblCVSleep);
			pnlWork.Controls.Add(cbbRange);
			pnlWork.Controls.Add(lblRange);
			pnlWork.Controls.Add(edtRate2Val);
			pnlWork.Controls.Add(lblRate2Val);
			pnlWork.Controls.Add(edtSetVal);
			pnlWork.Controls.Add(lblSetVal);
			pnlWork.Controls.Add(edtRate1Val);
			pnlWork.Controls.Add(lblRate1Val);
			pnlWork.Name = "pnlWork";
			resources.ApplyResources(edtCRSet, "edtCRSet");
			edtCRSet.Name = "edtCRSet";
			resources.ApplyResources(lblCRSet, "lblCRSet");
			lblCRSet.Name = "lblCRSet";
			resources.ApplyResources(edtCVSleep, "edtCVSleep");
			edtCVSleep.Name = "edtCVSleep";
			resources.ApplyResources(lblCVSleep, "lblCVSleep");
			lblCVSleep.Name = "lblCVSleep";
			resources.ApplyResources(cbbRange, "cbbRange");
			cbbRange.Name = "cbbRange";
			cbbRange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[1]
			{
				new DevExpress.XtraEditors.Controls.EditorButton((DevExpress.XtraEditors.Controls.ButtonPredefines)resources.GetObject("cbbRange.Properties.Buttons"))
			});
			cbbRange.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.HideTextEditor;
			resources.ApplyResources(lblRange, "lblRange");
			lblRange.Name = "lblRange";
			resources.ApplyResources(edtRate2Val, "edtRate2Val");
			edtRate2Val.Name = "edtRate2Val";
			resources.ApplyResources(lblRate2Val, "lblRate2Val");
			lblRate2Val.Name = "lblRate2Val";
			resources.ApplyResources(edtSetVal, "edtSetVal");
			edtSetVal.Name = "edtSetVal";
			resources.ApplyResources(lblSetVal, "lblSetVal");
			lblSetVal.Name = "lblSetVal";
			resources.ApplyResources(edtRate1Val, "edtRate1Val");
			edtRate1Val.Name = "edtRate1Val";
			resources.ApplyResources(lblRate1Val, "lblRate1Val");
			lblRate1Val.Name = "lblRate1Val";
			resources.ApplyResources(btnApply, "btnApply");
			btnApply.Name = "btnApply";
			base.Appearance.Options.UseFont = true;
			resources.ApplyResources(this, "$this");
			Controls.Add(btnApply);
			Controls.Add(btnOK);
			Controls.Add(btnCancel);
			Controls.Add(pnlWork);
			base.IconOptions.ShowIcon = false;
			Name = "FormMFCVCR";
			((System.ComponentModel.ISupportInitialize)(pnlWork)).EndInit();
			pnlWork.ResumeLayout(false);
			pnlWork.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(edtCRSet.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(edtCVSleep.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(cbbRange.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(edtRate2Val.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(edtSetVal.Properties)).EndInit();
			((System.ComponentModel.ISupportInitialize)(edtRate1Val.Properties)).EndInit();
			ResumeLayout(false);
		}
	}
}
