/*
 * A settings dialog that loads values from the shared AfxAppConfig object into two tabs of
 * editors, checks the edits, and writes them back. The constructor builds the controls, fills the
 * stop-mode list, and then loads the current config into the editors. OK runs CheckTJ first; only
 * if that passes does the save direction copy every editor back into AfxAppConfig and persist it
 * through WriteCS. Cancel closes without touching the config.
 */
using CPub;
using CPub.DevExpEx;
using DevExpress.Utils;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTab;
using FenveDor;
using System;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;

namespace CPubBattery.Config
{
	public class FormConfigSoftwareV2 : TCustomDlgFormV2
	{
		/// <summary>
		/// Designer container, disposed in Dispose only when it is non-null.
		/// </summary>
		private IContainer components = null;

		private SimpleButton btnOK;

		private SimpleButton btnCancel;

		private XtraTabControl pgcWork;

		private XtraTabPage tbsPZ1;

		private GroupControl grpDatFile;

		private LabelControl lblDatFileInterval;

		private SpinEdit edtDatFileInterval;

		private LabelControl lblDatFileLen;

		private GroupControl groupControl1;

		private LabelControl label1;

		private SpinEdit edtDataSaveDay;

		private LabelControl lblDataSaveDay;

		private SpinEdit edtDatFileLen;

		private SimpleButton btnClearBuffer;

		private TextEdit edtDirDataFile;

		private LabelControl lblDirDataFile;

		private SimpleButton btnDirDataFile;

		private LabelControl lblDirDataFile2;

		private LabelControl lblTXErrChlON;

		private ComboBoxEdit cbbTXErrChlON;

		private XtraTabPage tbsPZ2;

		private TextEdit edtCheckPDSleep;

		private LabelControl lblCheckPDSleep;

		private CheckEdit chkCheckPDA;

		private TextEdit edtDetectA_Min;

		private LabelControl lblDetectA_Min;

		private TextEdit edtDetectA_Max;

		private LabelControl lblDetectA_Max;

		private TextEdit edtDetectV_Min;

		private LabelControl lblDetectV_Min;

		private TextEdit edtDetectV_Max;

		private LabelControl lblDetectV_Max;

		private LabelControl lblCheckStopFS;

		private ComboBoxEdit cbbCheckStopFS;

		private CheckEdit chkCheckPDV;

		public FormConfigSoftwareV2()
		{
			InitializeComponent();
			PutLabelHint();
			// Appends helper-supplied text to these label captions; CheckTJ later reads the labels
			// back through GetLabelHint for its error messages.
			lblDatFileInterval.LabelTextAddStr(PubTypes.PutReplaceDWCaption("([TMS])", ""));
			lblDetectA_Min.LabelTextAddStr(TAppPublic.GetDWA(true));
			lblDetectA_Max.LabelTextAddStr(TAppPublic.GetDWA(true));
			lblDetectV_Min.LabelTextAddStr(TAppPublic.GetDWV(true));
			lblDetectV_Max.LabelTextAddStr(TAppPublic.GetDWV(true));
			// The voltage controls are hidden, but their values are still loaded and saved, and
			// CheckTJ still validates them when a stored CheckPDVEnabled leaves chkCheckPDV
			// checked.
			chkCheckPDV.Visible = false;
			lblDetectV_Max.Visible = false;
			lblDetectV_Min.Visible = false;
			edtDetectV_Max.Visible = false;
			edtDetectV_Min.Visible = false;
			// The list is rebuilt here, and the item order is the mapping to TCheckPZStopFS: the
			// save path casts SelectedIndex straight to that enum.
			cbbCheckStopFS.Properties.Items.Clear();
			cbbCheckStopFS.Properties.Items.Add("测试失败，停止测试");
			cbbCheckStopFS.Properties.Items.Add("测试失败，只计数不停止测试");
			cbbCheckStopFS.SelectedIndex = 0;
			// Must run after the items above exist, or the config's CheckStopFS index would have
			// no item to select.
			UpdateToCtrl(AToCtrl: true);
			pgcWork.SelectedTabPageIndex = 0;
			// The folder button is wired here rather than in InitializeComponent.
			btnDirDataFile.Click += btnDirDataFile_Click;
		}

		/// <summary>
		/// true copies config into the editors and false copies the editors into config and then
		/// persists it, so a field added to one branch needs its twin in the other.
		/// </summary>
		private void UpdateToCtrl(bool AToCtrl)
		{
			if (AToCtrl)
			{
				edtDataSaveDay.Value = AfxAppConfig.DataSaveDay;
				cbbTXErrChlON.SelectedIndex = AfxAppConfig.TXErrChlON;
				string customDirData = AfxAppConfig.CustomDirData;
				// An empty stored path leaves the text box as the designer set it.
				if (customDirData != "")
				{
					edtDirDataFile.Text = customDirData;
				}
				edtDatFileInterval.Value = AfxAppConfig.SaveDataTime;
				edtDatFileLen.Value = AfxAppConfig.DataFileLen;
			}
			else
			{
				// The spin editors use IsFloatValue false with an N00 mask, so these
				// Convert.ToInt32 calls get whole numbers.
				AfxAppConfig.DataSaveDay = Convert.ToInt32(edtDataSaveDay.Value);
				AfxAppConfig.TXErrChlON = cbbTXErrChlON.SelectedIndex;
				AfxAppConfig.CustomDirData = edtDirDataFile.Text.Trim();
				AfxAppConfig.SaveDataTime = Convert.ToInt32(edtDatFileInterval.Value);
				AfxAppConfig.DataFileLen = Convert.ToInt32(edtDatFileLen.Value);
			}
			if (AToCtrl)
			{
				chkCheckPDA.Checked = AfxAppConfig.CheckPDAEnabled;
				edtDetectA_Min.Text = AfxAppConfig.DetectA_Min.ToString();
				edtDetectA_Max.Text = AfxAppConfig.DetectA_Max.ToString();
				chkCheckPDV.Checked = AfxAppConfig.CheckPDVEnabled;
				edtDetectV_Min.Text = AfxAppConfig.DetectV_Min.ToString();
				edtDetectV_Max.Text = AfxAppConfig.DetectV_Max.ToString();
				edtCheckPDSleep.Text = AfxAppConfig.CheckPDSleep.ToString();
				cbbCheckStopFS.SelectedIndex = (int)AfxAppConfig.CheckStopFS;
			}
			else
			{
				AfxAppConfig.CheckPDAEnabled = chkCheckPDA.Checked;
				// The -99.0 here is the same argument CheckTJ passes before its < 0 test, which
				// runs first on the OK path.
				AfxAppConfig.DetectA_Min = edtDetectA_Min.GetEdtValue(-99.0);
				AfxAppConfig.DetectA_Max = edtDetectA_Max.GetEdtValue(-99.0);
				AfxAppConfig.CheckPDVEnabled = chkCheckPDV.Checked;
				AfxAppConfig.DetectV_Min = edtDetectV_Min.GetEdtValue(-99.0);
				AfxAppConfig.DetectV_Max = edtDetectV_Max.GetEdtValue(-99.0);
				AfxAppConfig.CheckPDSleep = edtCheckPDSleep.GetEdtValueInt(0);
				AfxAppConfig.CheckStopFS = (TCheckPZStopFS)cbbCheckStopFS.SelectedIndex;
			}
			// Persisting happens only in the save direction, after both halves are copied.
			if (!AToCtrl)
			{
				AfxAppConfig.WriteCS();
			}
		}

		/// <summary>
		/// Returns false at the first failing rule after showing a message; for example, an
		/// interval of 500 fails the &lt; 1000 rule and the message ends in "(1000)".
		/// </summary>
		private bool CheckTJ()
		{
			bool result = false;
			if (edtDataSaveDay.Value <= 0m)
			{
				PublicSys.InfMsg(LangMRs.FormConfigSoftware_CheckTJ);
				edtDataSaveDay.Focus();
				return result;
			}
			string dirDataFile = edtDirDataFile.Text.Trim();
			// An empty folder is accepted; a non-empty one must already exist.
			if (dirDataFile != "" && !Directory.Exists(dirDataFile))
			{
				PublicSys.InfMsg(LangMRs.FormConfigSoftware_CheckTJ2);
				return result;
			}
			if (edtDatFileInterval.Value < 1000m)
			{
				PublicSys.InfMsg(LangMRs.FormConfigSoftware_CheckTJ3 + $"({1000})");
				return result;
			}
			if (edtDatFileLen.Value <= 0m)
			{
				PublicSys.InfMsg(LangMRs.FormConfigSoftware_CheckTJ4);
				edtDatFileLen.Focus();
				return result;
			}
			if (chkCheckPDA.Checked)
			{
				// The current checks are skipped for hidden editors, while the voltage checks
				// below do not test Visible.
				if (edtDetectA_Max.Visible && edtDetectA_Max.GetEdtValue(-99.0) < 0.0)
				{
					PublicSys.InfMsg(GetLabelHint(lblDetectA_Max) + ",设置错误");
					return result;
				}
				if (edtDetectA_Min.Visible && edtDetectA_Min.GetEdtValue(-99.0) < 0.0)
				{
					PublicSys.InfMsg(GetLabelHint(lblDetectA_Min) + ",设置错误");
					return result;
				}
			}
			if (chkCheckPDV.Checked)
			{
				if (edtDetectV_Max.GetEdtValue(-99.0) < 0.0)
				{
					PublicSys.InfMsg(GetLabelHint(lblDetectV_Max) + ",设置错误");
					return result;
				}
				if (edtDetectV_Min.GetEdtValue(-99.0) < 0.0)
				{
					PublicSys.InfMsg(GetLabelHint(lblDetectV_Min) + ",设置错误");
					return result;
				}
			}
			// The delay is validated only when at least one detection check is enabled.
			if ((chkCheckPDA.Checked || chkCheckPDV.Checked) && edtCheckPDSleep.GetEdtValueInt(-99) < 0)
			{
				PublicSys.InfMsg("延迟时间,设置错误");
				return result;
			}
			return true;
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			Close();
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			if (!CheckTJ())
			{
				return;
			}
			UpdateToCtrl(AToCtrl: false);
			// FIsUpdate is set only on this path, after the config has been written.
			FIsUpdate = true;
			Close();
		}

		private void btnDirDataFile_Click(object sender, EventArgs e)
		{
			FolderBrowserDialog folderBrowserDialog = new FolderBrowserDialog();
			folderBrowserDialog.Description = LangMRs.FormConfigSoftware_btnDirDataFile_Click;
			if (folderBrowserDialog.ShowDialog() == DialogResult.OK)
			{
				// Trimmed here to match the Trim applied when the path is saved.
				edtDirDataFile.Text = folderBrowserDialog.SelectedPath.Trim();
			}
		}

		/// <summary>
		/// Deletes only top-level files in the app's Temp folder; subfolders stay, and a locked
		/// file is skipped while the loop goes on.
		/// </summary>
		private void btnClearBuffer_Click(object sender, EventArgs e)
		{
			string tempDir = PublicSys.afxGetAppPath() + "Temp";
			if (Directory.Exists(tempDir))
			{
				string[] files = Directory.GetFiles(tempDir);
				foreach (string path in files)
				{
					try
					{
						File.Delete(path);
					}
					catch (IOException)
					{
					}
					catch (UnauthorizedAccessException)
					{
					}
				}
			}
			// The message is shown even when the folder is missing or some files were skipped.
			PublicSys.InfMsg(LangMRs.TfrmConfigSoftware_btnClearBufferClick);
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
		/// Builds both tab pages, applies localized resources and wires OK, Cancel and
		/// clear-buffer; the threshold boxes are plain text edits with no mask, so their parsing
		/// rests on GetEdtValue.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(FormConfigSoftwareV2));
			btnOK = new DevExpress.XtraEditors.SimpleButton();
			btnCancel = new DevExpress.XtraEditors.SimpleButton();
			btnClearBuffer = new DevExpress.XtraEditors.SimpleButton();
			pgcWork = new DevExpress.XtraTab.XtraTabControl();
			tbsPZ1 = new DevExpress.XtraTab.XtraTabPage();
			grpDatFile = new DevExpress.XtraEditors.GroupControl();
			lblDirDataFile2 = new DevExpress.XtraEditors.LabelControl();
			lblDirDataFile = new DevExpress.XtraEditors.LabelControl();
			btnDirDataFile = new DevExpress.XtraEditors.SimpleButton();
			edtDirDataFile = new DevExpress.XtraEditors.TextEdit();
			lblDatFileInterval = new DevExpress.XtraEditors.LabelControl();
			edtDatFileInterval = new DevExpress.XtraEditors.SpinEdit();
			lblDatFileLen = new DevExpress.XtraEditors.LabelControl();
			groupControl1 = new DevExpress.XtraEditors.GroupControl();
			label1 = new DevExpress.XtraEditors.LabelControl();
			edtDataSaveDay = new DevExpress.XtraEditors.SpinEdit();
			lblDataSaveDay = new DevExpress.XtraEditors.LabelControl();
			edtDatFileLen = new DevExpress.XtraEditors.SpinEdit();
			lblTXErrChlON = new DevExpress.XtraEditors.LabelControl();
			cbbTXErrChlON = new DevExpress.XtraEditors.ComboBoxEdit();
			tbsPZ2 = new DevExpress.XtraTab.XtraTabPage();
			edtDetectV_Min = new DevExpress.XtraEditors.TextEdit();
			lblDetectV_Min = new DevExpress.XtraEditors.LabelControl();
			edtDetectV_Max = new DevExpress.XtraEditors.TextEdit();
			lblDetectV_Max = new DevExpress.XtraEditors.LabelControl();
			edtDetectA_Min = new DevExpress.XtraEditors.TextEdit();
			lblDetectA_Min = new DevExpress.XtraEditors.LabelControl();
			edtDetectA_Max = new DevExpress.XtraEditors.TextEdit();
			lblDetectA_Max = new DevExpress.XtraEditors.LabelControl();
			lblCheckStopFS = new DevExpress.XtraEditors.LabelControl();
			cbbCheckStopFS = new DevExpress.XtraEditors.ComboBoxEdit();
			chkCheckPDV = new DevExpress.XtraEditors.CheckEdit();
			chkCheckPDA = new DevExpress.XtraEditors.CheckEdit();
			edtCheckPDSleep = new DevExpress.XtraEditors.TextEdit();
			lblCheckPDSleep = new DevExpress.XtraEditors.LabelControl();
			((System.ComponentModel.ISupportInitialize)pgcWork).BeginInit();
			pgcWork.SuspendLayout();
			tbsPZ1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)grpDatFile).BeginInit();
			grpDatFile.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)edtDirDataFile.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)edtDatFileInterval.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)groupControl1).BeginInit();
			groupControl1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)edtDataSaveDay.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)edtDatFileLen.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)cbbTXErrChlON.Properties).BeginInit();
			tbsPZ2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)edtDetectV_Min.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)edtDetectV_Max.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)edtDetectA_Min.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)edtDetectA_Max.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)cbbCheckStopFS.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)chkCheckPDV.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)chkCheckPDA.Properties).BeginInit();
			((System.ComponentModel.ISupportInitialize)edtCheckPDSleep.Properties).BeginInit();
			SuspendLayout();
			resources.ApplyResources(btnOK, "btnOK");
			btnOK.Name = "btnOK";
			btnOK.Click += new System.EventHandler(btnOK_Click);
			resources.ApplyResources(btnCancel, "btnCancel");
			btnCancel.Name = "btnCancel";
			btnCancel.Click += new System.EventHandler(btnCancel_Click);
			resources.ApplyResources(btnClearBuffer, "btnClearBuffer");
			btnClearBuffer.Name = "btnClearBuffer";
			btnClearBuffer.Click += new System.EventHandler(btnClearBuffer_Click);
			resources.ApplyResources(pgcWork, "pgcWork");
			pgcWork.Name = "pgcWork";
			pgcWork.SelectedTabPage = tbsPZ1;
			pgcWork.TabPages.AddRange(new DevExpress.XtraTab.XtraTabPage[2]
			{
				tbsPZ1,
				tbsPZ2
			});
			tbsPZ1.Controls.Add(grpDatFile);
			tbsPZ1.Controls.Add(lblTXErrChlON);
			tbsPZ1.Controls.Add(cbbTXErrChlON);
			tbsPZ1.Name = "tbsPZ1";
			resources.ApplyResources(tbsPZ1, "tbsPZ1");
			grpDatFile.Controls.Add(lblDirDataFile2);
			grpDatFile.Controls.Add(lblDirDataFile);
			grpDatFile.Controls.Add(btnDirDataFile);
			grpDatFile.Controls.Add(edtDirDataFile);
			grpDatFile.Controls.Add(lblDatFileInterval);
			grpDatFile.Controls.Add(edtDatFileInterval);
			grpDatFile.Controls.Add(lblDatFileLen);
			grpDatFile.Controls.Add(groupControl1);
			grpDatFile.Controls.Add(edtDatFileLen);
			resources.ApplyResources(grpDatFile, "grpDatFile");
			grpDatFile.Name = "grpDatFile";
			resources.ApplyResources(lblDirDataFile2, "lblDirDataFile2");
			lblDirDataFile2.Name = "lblDirDataFile2";
			resources.ApplyResources(lblDirDataFile, "lblDirDataFile");
			lblDirDataFile.Name = "lblDirDataFile";
			resources.ApplyResources(btnDirDataFile, "btnDirDataFile");
			btnDirDataFile.Name = "btnDirDataFile";
			resources.ApplyResources(edtDirDataFile, "edtDirDataFile");
			edtDirDataFile.Name = "edtDirDataFile";
			lblDatFileInterval.Appearance.Options.UseTextOptions = true;
			lblDatFileInterval.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			resources.ApplyResources(lblDatFileInterval, "lblDatFileInterval");
			lblDatFileInterval.Name = "lblDatFileInterval";
			resources.ApplyResources(edtDatFileInterval, "edtDatFileInterval");
			edtDatFileInterval.Name = "edtDatFileInterval";
			edtDatFileInterval.Properties.Buttons.AddRange(new EditorButton[1]
			{
				new EditorButton((ButtonPredefines)resources.GetObject("edtDatFileInterval.Properties.Buttons"))
			});
			edtDatFileInterval.Properties.IsFloatValue = false;
			edtDatFileInterval.Properties.MaskSettings.Set("mask", "N00");
			edtDatFileInterval.Properties.NullText = resources.GetString("edtDatFileInterval.Properties.NullText");
			lblDatFileLen.Appearance.Options.UseTextOptions = true;
			lblDatFileLen.Appearance.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			resources.ApplyResources(lblDatFileLen, "lblDatFileLen");
			lblDatFileLen.Name = "lblDatFileLen";
			resources.ApplyResources(groupControl1, "groupControl1");
			groupControl1.Controls.Add(label1);
			groupControl1.Controls.Add(edtDataSaveDay);
			groupControl1.Controls.Add(lblDataSaveDay);
			groupControl1.Name = "groupControl1";
			label1.Appearance.Options.UseTextOptions = true;
			label1.Appearance.TextOptions.WordWrap = DevExpress.Utils.WordWrap.Wrap;
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			resources.ApplyResources(edtDataSaveDay, "edtDataSaveDay");
			edtDataSaveDay.Name = "edtDataSaveDay";
			edtDataSaveDay.Properties.Buttons.AddRange(new EditorButton[1]
			{
				new EditorButton((ButtonPredefines)resources.GetObject("edtDataSaveDay.Properties.Buttons"))
			});
			edtDataSaveDay.Properties.IsFloatValue = false;
			edtDataSaveDay.Properties.MaskSettings.Set("mask", "N00");
			edtDataSaveDay.Properties.NullText = resources.GetString("edtDataSaveDay.Properties.NullText");
			resources.ApplyResources(lblDataSaveDay, "lblDataSaveDay");
			lblDataSaveDay.Name = "lblDataSaveDay";
			resources.ApplyResources(edtDatFileLen, "edtDatFileLen");
			edtDatFileLen.Name = "edtDatFileLen";
			edtDatFileLen.Properties.Buttons.AddRange(new EditorButton[1]
			{
				new EditorButton((ButtonPredefines)resources.GetObject("edtDatFileLen.Properties.Buttons"))
			});
			edtDatFileLen.Properties.IsFloatValue = false;
			edtDatFileLen.Properties.MaskSettings.Set("mask", "N00");
			edtDatFileLen.Properties.NullText = resources.GetString("edtDatFileLen.Properties.NullText");
			resources.ApplyResources(lblTXErrChlON, "lblTXErrChlON");
			lblTXErrChlON.Name = "lblTXErrChlON";
			resources.ApplyResources(cbbTXErrChlON, "cbbTXErrChlON");
			cbbTXErrChlON.Name = "cbbTXErrChlON";
			cbbTXErrChlON.Properties.Buttons.AddRange(new EditorButton[1]
			{
				new EditorButton((ButtonPredefines)resources.GetObject("cbbTXErrChlON.Properties.Buttons"))
			});
			cbbTXErrChlON.Properties.Items.AddRange(new object[2]
			{
				resources.GetString("cbbTXErrChlON.Properties.Items"),
				resources.GetString("cbbTXErrChlON.Properties.Items1")
			});
			cbbTXErrChlON.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			tbsPZ2.Controls.Add(edtDetectV_Min);
			tbsPZ2.Controls.Add(lblDetectV_Min);
			tbsPZ2.Controls.Add(edtDetectV_Max);
			tbsPZ2.Controls.Add(lblDetectV_Max);
			tbsPZ2.Controls.Add(edtDetectA_Min);
			tbsPZ2.Controls.Add(lblDetectA_Min);
			tbsPZ2.Controls.Add(edtDetectA_Max);
			tbsPZ2.Controls.Add(lblDetectA_Max);
			tbsPZ2.Controls.Add(lblCheckStopFS);
			tbsPZ2.Controls.Add(cbbCheckStopFS);
			tbsPZ2.Controls.Add(chkCheckPDV);
			tbsPZ2.Controls.Add(chkCheckPDA);
			tbsPZ2.Controls.Add(edtCheckPDSleep);
			tbsPZ2.Controls.Add(lblCheckPDSleep);
			tbsPZ2.Name = "tbsPZ2";
			resources.ApplyResources(tbsPZ2, "tbsPZ2");
			resources.ApplyResources(edtDetectV_Min, "edtDetectV_Min");
			edtDetectV_Min.Name = "edtDetectV_Min";
			resources.ApplyResources(lblDetectV_Min, "lblDetectV_Min");
			lblDetectV_Min.Name = "lblDetectV_Min";
			resources.ApplyResources(edtDetectV_Max, "edtDetectV_Max");
			edtDetectV_Max.Name = "edtDetectV_Max";
			resources.ApplyResources(lblDetectV_Max, "lblDetectV_Max");
			lblDetectV_Max.Name = "lblDetectV_Max";
			resources.ApplyResources(edtDetectA_Min, "edtDetectA_Min");
			edtDetectA_Min.Name = "edtDetectA_Min";
			resources.ApplyResources(lblDetectA_Min, "lblDetectA_Min");
			lblDetectA_Min.Name = "lblDetectA_Min";
			resources.ApplyResources(edtDetectA_Max, "edtDetectA_Max");
			edtDetectA_Max.Name = "edtDetectA_Max";
			resources.ApplyResources(lblDetectA_Max, "lblDetectA_Max");
			lblDetectA_Max.Name = "lblDetectA_Max";
			resources.ApplyResources(lblCheckStopFS, "lblCheckStopFS");
			lblCheckStopFS.Name = "lblCheckStopFS";
			resources.ApplyResources(cbbCheckStopFS, "cbbCheckStopFS");
			cbbCheckStopFS.Name = "cbbCheckStopFS";
			cbbCheckStopFS.Properties.Buttons.AddRange(new EditorButton[1]
			{
				new EditorButton((ButtonPredefines)resources.GetObject("cbbCheckStopFS.Properties.Buttons"))
			});
			cbbCheckStopFS.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
			resources.ApplyResources(chkCheckPDV, "chkCheckPDV");
			chkCheckPDV.Name = "chkCheckPDV";
			chkCheckPDV.Properties.Caption = resources.GetString("chkCheckPDV.Properties.Caption");
			resources.ApplyResources(chkCheckPDA, "chkCheckPDA");
			chkCheckPDA.Name = "chkCheckPDA";
			chkCheckPDA.Properties.Caption = resources.GetString("chkCheckPDA.Properties.Caption");
			resources.ApplyResources(edtCheckPDSleep, "edtCheckPDSleep");
			edtCheckPDSleep.Name = "edtCheckPDSleep";
			resources.ApplyResources(lblCheckPDSleep, "lblCheckPDSleep");
			lblCheckPDSleep.Name = "lblCheckPDSleep";
			base.Appearance.Options.UseFont = true;
			resources.ApplyResources(this, "$this");
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			Controls.Add(pgcWork);
			Controls.Add(btnClearBuffer);
			Controls.Add(btnCancel);
			Controls.Add(btnOK);
			base.IconOptions.ShowIcon = false;
			Name = "FormConfigSoftwareV2";
			((System.ComponentModel.ISupportInitialize)pgcWork).EndInit();
			pgcWork.ResumeLayout(false);
			tbsPZ1.ResumeLayout(false);
			tbsPZ1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)grpDatFile).EndInit();
			grpDatFile.ResumeLayout(false);
			grpDatFile.PerformLayout();
			((System.ComponentModel.ISupportInitialize)edtDirDataFile.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)edtDatFileInterval.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)groupControl1).EndInit();
			groupControl1.ResumeLayout(false);
			groupControl1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)edtDataSaveDay.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)edtDatFileLen.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)cbbTXErrChlON.Properties).EndInit();
			tbsPZ2.ResumeLayout(false);
			tbsPZ2.PerformLayout();
			((System.ComponentModel.ISupportInitialize)edtDetectV_Min.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)edtDetectV_Max.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)edtDetectA_Min.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)edtDetectA_Max.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)cbbCheckStopFS.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)chkCheckPDV.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)chkCheckPDA.Properties).EndInit();
			((System.ComponentModel.ISupportInitialize)edtCheckPDSleep.Properties).EndInit();
			ResumeLayout(false);
		}
	}
}
