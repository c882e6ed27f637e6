/*
 * Shows device settings for one or more channels and writes them back to the device. PutChl fills
 * FChlList, then fills each control from the first channel's stored INIMgr values and overwrites
 * them with values read from the device through HostChl. Each "put" button writes the chosen value
 * to one register on every listed channel and stops at the first failure. The master/slave group
 * stays hidden because FVisibleMasterSlave is set false in InitMaster. Reset writes 1 to register
 * 73 on each channel and closes the dialog.
 */
using System;
using System.Windows.Forms;
using N6900.Host;
using CPub;
using FenveDor;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using N6900.APIInstrument;

namespace N6900.UIHost
{
	/// <summary>
	/// MF_DevOnther
	/// 设备的其它功能参数
	/// </summary>
	internal class FormMFDevOnther : TCustomDlgFormV2, IFormProp
	{
		/// <summary>
		/// Channels that receive every write; PutChl fills it, and only element 0 is used for
		/// reading values into the controls.
		/// </summary>
		private N6900.Host.TChlPageList FChlList;
		/// <summary>
		/// Register addresses, set in InitPZ1, InitPZ2 and InitMaster; each is used both as the
		/// device register and as the INIMgr key.
		/// </summary>
		private int FRegCSFS;
		private int FRegExtProgram;
		private int FRegExtControl;
		private int FRegOnLoad;
		private int FRegWorkMode;
		private int FRegLostSave;
		private int FRegLOnTime_n;
		private int FRegCVRange_n;
		/// <summary>
		/// ReadRangePZ2 sets this to 0 when the channel lacks CPCR support; later CPCR reads and
		/// INIMgr handling are then skipped.
		/// </summary>
		private int FRegCPCR_n;
		/// <summary>
		/// Read through GetVisibleMasterSlave; while false, the master/slave reads and writes
		/// return early.
		/// </summary>
		private bool FVisibleMasterSlave;
		private int FRegMaster;
		private int FRegMasterID;
		private System.ComponentModel.IContainer components;
		private SimpleButton btnCancel;
		private PanelControl pnlWork;
		private GroupControl grpMasterSlave;
		private SimpleButton btnMaster;
		private LabelControl lblMasterSlaveID;
		private ComboBoxEdit cbbMasteMode;
		private TextEdit edtMasterSlaveID;
		private SimpleButton btnReset;
		private GroupControl grpPZ1;
		private SimpleButton btnExtControl;
		private SimpleButton btnExtProgram;
		private ComboBoxEdit cbbExtControl;
		private LabelControl lblExtControl;
		private ComboBoxEdit cbbExtProgram;
		private SimpleButton btnDYCSFS;
		private ComboBoxEdit cbbDYCSFS;
		private LabelControl lblExtProgram;
		private LabelControl lblDYCSFS;
		private SimpleButton btnOnLoad;
		private ComboBoxEdit cbbOnLoad;
		private LabelControl lblOnLoad;
		private SimpleButton btnWorkMode;
		private ComboBoxEdit cbbWorkMode;
		private LabelControl lblWorkMode;
		private SimpleButton btnLostSave;
		private ComboBoxEdit cbbLostSave;
		private LabelControl lblLostSave;
		private LabelControl lblMasterMode;
		private GroupControl grpPZ2;
		private LabelControl lblLOnTime;
		private SimpleButton btnLOnTime;
		private TextEdit edtLOnTime;
		private SimpleButton btnCPCR;
		private ComboBoxEdit cbbCPCR;
		private LabelControl lblCPCR;
		private SimpleButton btnCVRange;
		private ComboBoxEdit cbbCVRange;
		private LabelControl lblCVRange;

		/// <summary>
		/// InitializeComponent must run before the Init methods, because they fill controls created
		/// there. They also set the register addresses that PutChl depends on.
		/// </summary>
		public FormMFDevOnther()
		{
			InitializeComponent();
			base.PutLabelHint();
			FChlList = new TChlPageList();
			InitPZ1();
			InitPZ2();
			InitMaster();
		}

		public void PutMF(TDevPropFunc AMF)
		{
			// Sets the caption outright, so call this before PutChl, or the device suffix that
			// PutChl appends is lost.
			this.Text = NAPIConst.GetDevPropLongStr(AMF);
		}

		/// <summary>
		/// If both arguments are given, AList wins because it clears the list after AChl was added.
		/// An empty result leaves the controls untouched.
		/// </summary>
		public void PutChl(TChlPage AChl, TChlPageList AList)
		{
			if (AChl != null)
			{
				FChlList.Clear();
				FChlList.Add(AChl);
			}
			if (AList != null)
			{
				FChlList.Clear();
				FChlList.AddRange(AList);
			}
			if (FChlList.Count == 1)
			{
				// The device caption is appended only for a single channel; for example, caption
				// "X" becomes "X[<caption>]".
				this.Text = this.Text + "[" + FChlList[0].DevID.GetCaption() + "]";
			}
			if (FChlList.Count > 0)
			{
				// Stored values are loaded first, then device reads overwrite them. A failed
				// device read therefore leaves the stored value shown. MgrDataPZ2 runs before
				// ReadRangePZ2, so the CPCR stored value is still read here even if CPCR is later
				// disabled.
				MgrDataPZ1(ARead: true, FChlList[0]);
				ReadRangePZ1(FChlList[0]);
				MgrDataPZ2(ARead: true, FChlList[0]);
				ReadRangePZ2(FChlList[0]);
				MgrDataMaster(ARead: true, FChlList[0]);
				ReadRangeMaster(FChlList[0]);
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		/// <summary>
		/// Locks each channel's port around its write, and the finally block unlocks it even if
		/// WriteInt throws. On the first failed write it shows the error and stops, so earlier
		/// channels keep the new value and later ones are not written.
		/// </summary>
		private void PutCmdListInt(int ARegAddr, int AValue, LabelControl Albl)
		{
			for (int i = 0; i < FChlList.Count; i++)
			{
				TChlPage chl = FChlList[i];
				chl.HostChl.LockPort();
				try
				{
					string ADesc = "";
					if (!chl.HostChl.WriteInt(ARegAddr, AValue, out ADesc))
					{
						_ChkRet(GetLabelHint(Albl), ADesc);
						break;
					}
				}
				finally
				{
					chl.HostChl.UnlockPort();
				}
			}
		}

		/// <summary>
		/// Same per-channel pattern as PutCmdListInt, but it uses WriteFloat.
		/// </summary>
		private void PutCmdListFloat(int ARegAddr, double AValue, LabelControl Albl)
		{
			for (int i = 0; i < FChlList.Count; i++)
			{
				TChlPage chl = FChlList[i];
				chl.HostChl.LockPort();
				try
				{
					string ADesc = "";
					if (!chl.HostChl.WriteFloat(ARegAddr, AValue, out ADesc))
					{
						_ChkRet(GetLabelHint(Albl), ADesc);
						break;
					}
				}
				finally
				{
					chl.HostChl.UnlockPort();
				}
			}
		}

		private void PutCmdListRange(int ARegAddr, string AValue, LabelControl Albl)
		{
			// The range text is converted to a code once, before the loop, and that same code is
			// written to every channel.
			int rangeCode = NAPIConst.DevCCRangeToInt(FrameCustomMF.GetRangeFormStrB(AValue));
			for (int i = 0; i < FChlList.Count; i++)
			{
				TChlPage chl = FChlList[i];
				chl.HostChl.LockPort();
				try
				{
					string ADesc = "";
					if (!chl.HostChl.WriteInt(ARegAddr, rangeCode, out ADesc))
					{
						_ChkRet(GetLabelHint(Albl), ADesc);
						break;
					}
				}
				finally
				{
					chl.HostChl.UnlockPort();
				}
			}
		}

		/// <summary>
		/// Builds "title,error" and adds the device's description on a new line only when one was
		/// returned.
		/// </summary>
		private void _ChkRet(string ATitle, string ADesc = "")
		{
			string msg = ATitle + "," + TAppPublic.C_Error;
			if (!string.IsNullOrEmpty(ADesc))
			{
				msg = msg + PubTypes.NewLines + ADesc;
			}
			PublicSys.InfMsg(msg);
		}

		private void InitPZ1()
		{
			FRegCSFS = 16;
			FRegExtProgram = 18;
			FRegExtControl = 131;
			FRegOnLoad = 158;
			FRegWorkMode = 176;
			FRegLostSave = 157;
			// Item order is significant because the selected index is written as the register
			// value: "Local" sends 0 and "Remote" sends 1. All six buttons share one handler,
			// which picks the register by sender.
			cbbDYCSFS.Properties.Items.Clear();
			cbbDYCSFS.Properties.Items.Add("Local");
			cbbDYCSFS.Properties.Items.Add("Remote");
			btnDYCSFS.Click += btnPutPZ1_Click;
			cbbExtProgram.Properties.Items.Clear();
			cbbExtProgram.Properties.Items.Add("OFF");
			cbbExtProgram.Properties.Items.Add("ON");
			btnExtProgram.Click += btnPutPZ1_Click;
			cbbExtControl.Properties.Items.Clear();
			cbbExtControl.Properties.Items.Add("OFF");
			cbbExtControl.Properties.Items.Add("Toggle");
			cbbExtControl.Properties.Items.Add("Hold");
			btnExtControl.Click += btnPutPZ1_Click;
			cbbOnLoad.Properties.Items.Clear();
			cbbOnLoad.Properties.Items.Add("OFF");
			cbbOnLoad.Properties.Items.Add("ON");
			btnOnLoad.Click += btnPutPZ1_Click;
			cbbWorkMode.Properties.Items.Clear();
			cbbWorkMode.Properties.Items.Add("Fast");
			cbbWorkMode.Properties.Items.Add("Precision");
			btnWorkMode.Click += btnPutPZ1_Click;
			cbbLostSave.Properties.Items.Clear();
			cbbLostSave.Properties.Items.Add("OFF");
			cbbLostSave.Properties.Items.Add("ON");
			btnLostSave.Click += btnPutPZ1_Click;
		}

		private void ReadRangePZ1(TChlPage AChl)
		{
			// The register value is used directly as SelectedIndex, so the device's values must
			// match the item order set in InitPZ1.
			if (AChl.HostChl.ReadInt(FRegCSFS, out int AValue))
			{
				cbbDYCSFS.SelectedIndex = AValue;
			}
			if (AChl.HostChl.ReadInt(FRegExtProgram, out AValue))
			{
				cbbExtProgram.SelectedIndex = AValue;
			}
			if (AChl.HostChl.ReadInt(FRegExtControl, out AValue))
			{
				cbbExtControl.SelectedIndex = AValue;
			}
			if (AChl.HostChl.ReadInt(FRegOnLoad, out AValue))
			{
				cbbOnLoad.SelectedIndex = AValue;
			}
			if (AChl.HostChl.ReadInt(FRegWorkMode, out AValue))
			{
				cbbWorkMode.SelectedIndex = AValue;
			}
			if (AChl.HostChl.ReadInt(FRegLostSave, out AValue))
			{
				cbbLostSave.SelectedIndex = AValue;
			}
		}

		private void MgrDataPZ1(bool ARead, TChlPage AChl)
		{
			// Only loads values, and a missing key gives 0, the first item. Calling with ARead
			// false does nothing.
			if (ARead)
			{
				cbbDYCSFS.SelectedIndex = AChl.INIMgr.ReadRegValueInt(FRegCSFS, 0);
				cbbExtProgram.SelectedIndex = AChl.INIMgr.ReadRegValueInt(FRegExtProgram, 0);
				cbbExtControl.SelectedIndex = AChl.INIMgr.ReadRegValueInt(FRegExtControl, 0);
				cbbOnLoad.SelectedIndex = AChl.INIMgr.ReadRegValueInt(FRegOnLoad, 0);
				cbbWorkMode.SelectedIndex = AChl.INIMgr.ReadRegValueInt(FRegWorkMode, 0);
				cbbLostSave.SelectedIndex = AChl.INIMgr.ReadRegValueInt(FRegLostSave, 0);
			}
		}

		private void btnPutPZ1_Click(object sender, EventArgs e)
		{
			if (sender == btnDYCSFS)
			{
				PutCmdListInt(FRegCSFS, cbbDYCSFS.SelectedIndex, lblDYCSFS);
			}
			else if (sender == btnExtProgram)
			{
				PutCmdListInt(FRegExtProgram, cbbExtProgram.SelectedIndex, lblExtProgram);
			}
			else if (sender == btnExtControl)
			{
				PutCmdListInt(FRegExtControl, cbbExtControl.SelectedIndex, lblExtControl);
			}
			else if (sender == btnOnLoad)
			{
				PutCmdListInt(FRegOnLoad, cbbOnLoad.SelectedIndex, lblOnLoad);
			}
			else if (sender == btnWorkMode)
			{
				PutCmdListInt(FRegWorkMode, cbbWorkMode.SelectedIndex, lblWorkMode);
			}
			else if (sender == btnLostSave)
			{
				PutCmdListInt(FRegLostSave, cbbLostSave.SelectedIndex, lblLostSave);
			}
		}

		private void InitPZ2()
		{
			FRegLOnTime_n = 52;
			FRegCVRange_n = 187;
			FRegCPCR_n = 210;
			// Appends to the label the text that PubTypes.PutReplaceDWCaption returns for
			// "([TS])".
			lblLOnTime.Text = lblLOnTime.Text + PubTypes.PutReplaceDWCaption("([TS])", "");
			btnLOnTime.Click += btnPutPZ2_Click;
			cbbCVRange.Properties.Items.Clear();
			cbbCVRange.Properties.Items.Add("CCH");
			cbbCVRange.Properties.Items.Add("CCL");
			btnCVRange.Click += btnPutPZ2_Click;
			cbbCPCR.Properties.Items.Clear();
			cbbCPCR.Properties.Items.Add("Fast");
			cbbCPCR.Properties.Items.Add("Precision");
			btnCPCR.Click += btnPutPZ2_Click;
		}

		private void ReadRangePZ2(TChlPage AChl)
		{
			if (AChl.HostChl.ReadInt(FRegLOnTime_n, out int AValue))
			{
				edtLOnTime.Text = AValue.ToString();
			}
			if (FRegCVRange_n > 0)
			{
				if (AChl.HostChl.ReadInt(FRegCVRange_n, out AValue))
				{
					cbbCVRange.SelectedIndex = AValue;
				}
			}
			// CPCR controls are shown only when the channel reports support. The register is
			// zeroed otherwise, so the check below skips the read.
			bool enabledCPCR = AChl.HostChl.EnabledPZ_CPCR();
			lblCPCR.Visible = enabledCPCR;
			cbbCPCR.Visible = enabledCPCR;
			btnCPCR.Visible = enabledCPCR;
			if (!enabledCPCR)
			{
				FRegCPCR_n = 0;
			}
			if (FRegCPCR_n > 0)
			{
				if (AChl.HostChl.ReadInt(FRegCPCR_n, out AValue))
				{
					cbbCPCR.SelectedIndex = AValue;
				}
			}
		}

		/// <summary>
		/// Loads the controls from INIMgr or saves them to INIMgr, depending on ARead. The LOnTime
		/// value is stored as text, and the CPCR part is skipped once FRegCPCR_n is 0.
		/// </summary>
		private void MgrDataPZ2(bool ARead, TChlPage AChl)
		{
			if (ARead)
			{
				edtLOnTime.Text = AChl.INIMgr.ReadRegValue(FRegLOnTime_n, "0");
				cbbCVRange.SelectedIndex = AChl.INIMgr.ReadRegValueInt(FRegCVRange_n, 0);
			}
			else
			{
				AChl.INIMgr.WriteRegValue(FRegLOnTime_n, edtLOnTime.Text);
				AChl.INIMgr.WriteRegValue(FRegCVRange_n, cbbCVRange.SelectedIndex);
			}
			if (FRegCPCR_n <= 0)
			{
				return;
			}
			if (ARead)
			{
				cbbCPCR.SelectedIndex = AChl.INIMgr.ReadRegValueInt(FRegCPCR_n, 0);
			}
			else
			{
				AChl.INIMgr.WriteRegValue(FRegCPCR_n, cbbCPCR.SelectedIndex);
			}
		}

		private void btnPutPZ2_Click(object sender, EventArgs e)
		{
			if (sender == btnLOnTime)
			{
				PutCmdListInt(FRegLOnTime_n, TAppDevExpress.GetEdtValueInt(edtLOnTime, -99), lblLOnTime);
			}
			else if (sender == btnCVRange)
			{
				PutCmdListInt(FRegCVRange_n, cbbCVRange.SelectedIndex, lblCVRange);
			}
			else if (sender == btnCPCR)
			{
				PutCmdListInt(FRegCPCR_n, cbbCPCR.SelectedIndex, lblCPCR);
			}
		}

		private void InitMaster()
		{
			FRegMaster = 230;
			FRegMasterID = 231;
			// Because this is false, the group is hidden and the combo items and click handler
			// below are never set up. MgrDataMaster has no such guard and is still called from
			// PutChl.
			FVisibleMasterSlave = false;
			grpMasterSlave.Visible = FVisibleMasterSlave;
			if (GetVisibleMasterSlave())
			{
				cbbMasteMode.Properties.Items.Clear();
				cbbMasteMode.Properties.Items.Add("Master");
				cbbMasteMode.Properties.Items.Add("Slave");
				btnMaster.Click += btnMaster_Click;
			}
		}

		private bool GetVisibleMasterSlave()
		{
			return FVisibleMasterSlave;
		}

		private void ReadRangeMaster(TChlPage AChl)
		{
			if (!GetVisibleMasterSlave())
			{
				return;
			}
			// Both reads happen under one port lock, and the finally block releases it even if a
			// read throws.
			AChl.HostChl.LockPort();
			try
			{
				if (AChl.HostChl.ReadInt(FRegMaster, out int AValue))
				{
					cbbMasteMode.SelectedIndex = AValue;
				}
				if (AChl.HostChl.ReadInt(FRegMasterID, out AValue))
				{
					TAppDevExpress.PutEditValue(AValue, edtMasterSlaveID, -1);
				}
			}
			finally
			{
				AChl.HostChl.UnlockPort();
			}
		}

		private void MgrDataMaster(bool ARead, TChlPage AChl)
		{
			if (ARead)
			{
				cbbMasteMode.SelectedIndex = AChl.INIMgr.ReadRegValueInt(FRegMaster, 0);
				edtMasterSlaveID.Text = AChl.INIMgr.ReadRegValue(FRegMasterID, "0");
			}
			else
			{
				AChl.INIMgr.WriteRegValue(FRegMaster, cbbMasteMode.SelectedIndex);
				AChl.INIMgr.WriteRegValue(FRegMasterID, edtMasterSlaveID.Text);
			}
		}

		private void btnMaster_Click(object sender, EventArgs e)
		{
			if (!GetVisibleMasterSlave())
			{
				return;
			}
			// Text that is empty or not numeric becomes -99 and fails the range check. For
			// example, "100" passes, while "101" and "-1" are rejected.
			int masterSlaveID = PublicSys.StrToIntDef(edtMasterSlaveID.Text, -99);
			if (masterSlaveID < 0 || masterSlaveID > 100)
			{
				PublicSys.InfMsg(GetLabelHint(lblMasterSlaveID) + PubTypes.NewLines + TAppPublic.C_Error);
				return;
			}
			int masterMode = cbbMasteMode.SelectedIndex;
			// For each channel, the mode is written and then the ID, and only then are both saved
			// to INIMgr. A failure returns at once without the closing hint, and channels already
			// written keep the new values.
			for (int i = 0; i < FChlList.Count; i++)
			{
				TChlPage chl = FChlList[i];
				if (!chl.HostChl.WriteIntLock(FRegMaster, masterMode))
				{
					_ChkRet(GetLabelHint(lblMasterMode), "");
					return;
				}
				if (!chl.HostChl.WriteIntLock(FRegMasterID, masterSlaveID))
				{
					_ChkRet(GetLabelHint(lblMasterSlaveID), "");
					return;
				}
				MgrDataMaster(ARead: false, chl);
			}
			PublicSys.InfMsg(LangMRs.C_Hint_Reset);
		}

		private void btnReset_Click(object sender, EventArgs e)
		{
			if (!PublicSys.ConfirmMsg(LangMRs.btnReset_Click))
			{
				return;
			}
			// Stops at the first channel that fails, without closing the dialog. The success hint
			// and Close are reached only if every write succeeds.
			for (int i = 0; i < FChlList.Count; i++)
			{
				if (!FChlList[i].HostChl.WriteIntLock(73, 1))
				{
					PublicSys.InfMsg(LangMRs.C_Hint_OPFailed);
					return;
				}
			}
			PublicSys.InfMsg(LangMRs.C_Hint_Reset);
			Close();
		}

		/// <summary>
		/// Disposes the designer components before the base form.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Builds the layout from resources. Only btnCancel and btnReset get click handlers here;
		/// the other buttons are wired in the Init methods. Combos use DisableTextEditor, so users
		/// can only pick listed items.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormMFDevOnther));
			btnCancel = new SimpleButton();
			pnlWork = new PanelControl();
			grpPZ2 = new GroupControl();
			btnCPCR = new SimpleButton();
			cbbCPCR = new ComboBoxEdit();
			lblCPCR = new LabelControl();
			btnCVRange = new SimpleButton();
			cbbCVRange = new ComboBoxEdit();
			lblCVRange = new LabelControl();
			lblLOnTime = new LabelControl();
			btnLOnTime = new SimpleButton();
			edtLOnTime = new TextEdit();
			grpPZ1 = new GroupControl();
			btnLostSave = new SimpleButton();
			cbbLostSave = new ComboBoxEdit();
			lblLostSave = new LabelControl();
			btnWorkMode = new SimpleButton();
			cbbWorkMode = new ComboBoxEdit();
			lblWorkMode = new LabelControl();
			btnOnLoad = new SimpleButton();
			cbbOnLoad = new ComboBoxEdit();
			lblOnLoad = new LabelControl();
			btnExtControl = new SimpleButton();
			btnExtProgram = new SimpleButton();
			cbbExtControl = new ComboBoxEdit();
			lblExtControl = new LabelControl();
			cbbExtProgram = new ComboBoxEdit();
			btnDYCSFS = new SimpleButton();
			cbbDYCSFS = new ComboBoxEdit();
			lblExtProgram = new LabelControl();
			lblDYCSFS = new LabelControl();
			grpMasterSlave = new GroupControl();
			lblMasterMode = new LabelControl();
			btnMaster = new SimpleButton();
			lblMasterSlaveID = new LabelControl();
			cbbMasteMode = new ComboBoxEdit();
			edtMasterSlaveID = new TextEdit();
			btnReset = new SimpleButton();
			((System.ComponentModel.ISupportInitialize)pnlWork).BeginInit();
			pnlWork.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)grpPZ2).BeginInit();
			grpPZ2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)cbbCPCR.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)cbbCVRange.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)edtLOnTime.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)grpPZ1).BeginInit();
			grpPZ1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)cbbLostSave.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)cbbWorkMode.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)cbbOnLoad.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)cbbExtControl.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)cbbExtProgram.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)cbbDYCSFS.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)grpMasterSlave).BeginInit();
			grpMasterSlave.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)cbbMasteMode.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)edtMasterSlaveID.Properties).BeginInit();
			SuspendLayout();
			// btnCancel
			resources.ApplyResources(btnCancel, "btnCancel");
			btnCancel.Name = "btnCancel";
			btnCancel.Click += btnCancel_Click;
			// pnlWork
			resources.ApplyResources(pnlWork, "pnlWork");
			pnlWork.Controls.Add(grpPZ2);
			pnlWork.Controls.Add(grpPZ1);
			pnlWork.Controls.Add(grpMasterSlave);
			pnlWork.Name = "pnlWork";
			// grpPZ2
			grpPZ2.Controls.Add(btnCPCR);
			grpPZ2.Controls.Add(cbbCPCR);
			grpPZ2.Controls.Add(lblCPCR);
			grpPZ2.Controls.Add(btnCVRange);
			grpPZ2.Controls.Add(cbbCVRange);
			grpPZ2.Controls.Add(lblCVRange);
			grpPZ2.Controls.Add(lblLOnTime);
			grpPZ2.Controls.Add(btnLOnTime);
			grpPZ2.Controls.Add(edtLOnTime);
			resources.ApplyResources(grpPZ2, "grpPZ2");
			grpPZ2.Name = "grpPZ2";
			// btnCPCR
			resources.ApplyResources(btnCPCR, "btnCPCR");
			btnCPCR.Name = "btnCPCR";
			// cbbCPCR
			resources.ApplyResources(cbbCPCR, "cbbCPCR");
			cbbCPCR.Name = "cbbCPCR";
			cbbCPCR.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("cbbCPCR.Properties.Buttons")) });
			cbbCPCR.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			// lblCPCR
			resources.ApplyResources(lblCPCR, "lblCPCR");
			lblCPCR.Name = "lblCPCR";
			// btnCVRange
			resources.ApplyResources(btnCVRange, "btnCVRange");
			btnCVRange.Name = "btnCVRange";
			// cbbCVRange
			resources.ApplyResources(cbbCVRange, "cbbCVRange");
			cbbCVRange.Name = "cbbCVRange";
			cbbCVRange.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("cbbCVRange.Properties.Buttons")) });
			cbbCVRange.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			// lblCVRange
			resources.ApplyResources(lblCVRange, "lblCVRange");
			lblCVRange.Name = "lblCVRange";
			// lblLOnTime
			resources.ApplyResources(lblLOnTime, "lblLOnTime");
			lblLOnTime.Name = "lblLOnTime";
			// btnLOnTime
			resources.ApplyResources(btnLOnTime, "btnLOnTime");
			btnLOnTime.Name = "btnLOnTime";
			// edtLOnTime
			resources.ApplyResources(edtLOnTime, "edtLOnTime");
			edtLOnTime.Name = "edtLOnTime";
			// grpPZ1
			grpPZ1.Controls.Add(btnLostSave);
			grpPZ1.Controls.Add(cbbLostSave);
			grpPZ1.Controls.Add(lblLostSave);
			grpPZ1.Controls.Add(btnWorkMode);
			grpPZ1.Controls.Add(cbbWorkMode);
			grpPZ1.Controls.Add(lblWorkMode);
			grpPZ1.Controls.Add(btnOnLoad);
			grpPZ1.Controls.Add(cbbOnLoad);
			grpPZ1.Controls.Add(lblOnLoad);
			grpPZ1.Controls.Add(btnExtControl);
			grpPZ1.Controls.Add(btnExtProgram);
			grpPZ1.Controls.Add(cbbExtControl);
			grpPZ1.Controls.Add(lblExtControl);
			grpPZ1.Controls.Add(cbbExtProgram);
			grpPZ1.Controls.Add(btnDYCSFS);
			grpPZ1.Controls.Add(cbbDYCSFS);
			grpPZ1.Controls.Add(lblExtProgram);
			grpPZ1.Controls.Add(lblDYCSFS);
			resources.ApplyResources(grpPZ1, "grpPZ1");
			grpPZ1.Name = "grpPZ1";
			// btnLostSave
			resources.ApplyResources(btnLostSave, "btnLostSave");
			btnLostSave.Name = "btnLostSave";
			// cbbLostSave
			resources.ApplyResources(cbbLostSave, "cbbLostSave");
			cbbLostSave.Name = "cbbLostSave";
			cbbLostSave.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("cbbLostSave.Properties.Buttons")) });
			cbbLostSave.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			// lblLostSave
			resources.ApplyResources(lblLostSave, "lblLostSave");
			lblLostSave.Name = "lblLostSave";
			// btnWorkMode
			resources.ApplyResources(btnWorkMode, "btnWorkMode");
			btnWorkMode.Name = "btnWorkMode";
			// cbbWorkMode
			resources.ApplyResources(cbbWorkMode, "cbbWorkMode");
			cbbWorkMode.Name = "cbbWorkMode";
			cbbWorkMode.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("cbbWorkMode.Properties.Buttons")) });
			cbbWorkMode.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			// lblWorkMode
			resources.ApplyResources(lblWorkMode, "lblWorkMode");
			lblWorkMode.Name = "lblWorkMode";
			// btnOnLoad
			resources.ApplyResources(btnOnLoad, "btnOnLoad");
			btnOnLoad.Name = "btnOnLoad";
			// cbbOnLoad
			resources.ApplyResources(cbbOnLoad, "cbbOnLoad");
			cbbOnLoad.Name = "cbbOnLoad";
			cbbOnLoad.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("cbbOnLoad.Properties.Buttons")) });
			cbbOnLoad.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			// lblOnLoad
			resources.ApplyResources(lblOnLoad, "lblOnLoad");
			lblOnLoad.Name = "lblOnLoad";
			// btnExtControl
			resources.ApplyResources(btnExtControl, "btnExtControl");
			btnExtControl.Name = "btnExtControl";
			// btnExtProgram
			resources.ApplyResources(btnExtProgram, "btnExtProgram");
			btnExtProgram.Name = "btnExtProgram";
			// cbbExtControl
			resources.ApplyResources(cbbExtControl, "cbbExtControl");
			cbbExtControl.Name = "cbbExtControl";
			cbbExtControl.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("cbbExtControl.Properties.Buttons")) });
			cbbExtControl.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			// lblExtControl
			resources.ApplyResources(lblExtControl, "lblExtControl");
			lblExtControl.Name = "lblExtControl";
			// cbbExtProgram
			resources.ApplyResources(cbbExtProgram, "cbbExtProgram");
			cbbExtProgram.Name = "cbbExtProgram";
			cbbExtProgram.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("cbbExtProgram.Properties.Buttons")) });
			cbbExtProgram.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			// btnDYCSFS
			resources.ApplyResources(btnDYCSFS, "btnDYCSFS");
			btnDYCSFS.Name = "btnDYCSFS";
			// cbbDYCSFS
			resources.ApplyResources(cbbDYCSFS, "cbbDYCSFS");
			cbbDYCSFS.Name = "cbbDYCSFS";
			cbbDYCSFS.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("cbbDYCSFS.Properties.Buttons")) });
			cbbDYCSFS.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			// lblExtProgram
			resources.ApplyResources(lblExtProgram, "lblExtProgram");
			lblExtProgram.Name = "lblExtProgram";
			// lblDYCSFS
			resources.ApplyResources(lblDYCSFS, "lblDYCSFS");
			lblDYCSFS.Name = "lblDYCSFS";
			// grpMasterSlave
			grpMasterSlave.Controls.Add(lblMasterMode);
			grpMasterSlave.Controls.Add(btnMaster);
			grpMasterSlave.Controls.Add(lblMasterSlaveID);
			grpMasterSlave.Controls.Add(cbbMasteMode);
			grpMasterSlave.Controls.Add(edtMasterSlaveID);
			resources.ApplyResources(grpMasterSlave, "grpMasterSlave");
			grpMasterSlave.Name = "grpMasterSlave";
			// lblMasterMode
			resources.ApplyResources(lblMasterMode, "lblMasterMode");
			lblMasterMode.Name = "lblMasterMode";
			// btnMaster
			resources.ApplyResources(btnMaster, "btnMaster");
			btnMaster.Name = "btnMaster";
			// lblMasterSlaveID
			resources.ApplyResources(lblMasterSlaveID, "lblMasterSlaveID");
			lblMasterSlaveID.Name = "lblMasterSlaveID";
			// cbbMasteMode
			resources.ApplyResources(cbbMasteMode, "cbbMasteMode");
			cbbMasteMode.Name = "cbbMasteMode";
			cbbMasteMode.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton((ButtonPredefines)resources.GetObject("cbbMasteMode.Properties.Buttons")) });
			cbbMasteMode.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
			// edtMasterSlaveID
			resources.ApplyResources(edtMasterSlaveID, "edtMasterSlaveID");
			edtMasterSlaveID.Name = "edtMasterSlaveID";
			// btnReset
			resources.ApplyResources(btnReset, "btnReset");
			btnReset.Name = "btnReset";
			btnReset.Click += btnReset_Click;
			// FormMFDevOnther
			Appearance.Options.UseFont = true;
			resources.ApplyResources(this, "$this");
			Controls.Add(btnReset);
			Controls.Add(btnCancel);
			Controls.Add(pnlWork);
			IconOptions.ShowIcon = false;
			Name = "FormMFDevOnther";
			((System.ComponentModel.ISupportInitialize)pnlWork).EndInit();
			pnlWork.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)grpPZ2).EndInit();
			grpPZ2.ResumeLayout(false);
			grpPZ2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)cbbCPCR.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)cbbCVRange.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)edtLOnTime.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)grpPZ1).EndInit();
			grpPZ1.ResumeLayout(false);
			grpPZ1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)cbbLostSave.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)cbbWorkMode.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)cbbOnLoad.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)cbbExtControl.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)cbbExtProgram.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)cbbDYCSFS.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)grpMasterSlave).EndInit();
			grpMasterSlave.ResumeLayout(false);
			grpMasterSlave.PerformLayout();
			((System.ComponentModel.ISupportInitialize)cbbMasteMode.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)edtMasterSlaveID.Properties).EndInit();
			ResumeLayout(false);
		}

		/// <summary>
		/// Explicit interface member that forwards to the form's modal ShowDialog.
		/// </summary>
		DialogResult IFormProp.ShowDialog()
		{
			return ShowDialog();
		}
	}
}
