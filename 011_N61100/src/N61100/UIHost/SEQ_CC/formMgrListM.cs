/*
 * Edits one list of sequence files and writes it to one or more channels' devices. PutChl fills
 * the shared manager's channel list and loads the files from the first channel. The file-list
 * frame and the step editor both use that one manager, and picking a file in the list loads it
 * into the editor through EvtSelectChl. OK runs PutSave, which stores the files to every channel,
 * asks for confirmation, then writes them to each device in turn behind a wait panel with a
 * progress count. Export and import move the manager's file list to and from an XML file.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using CPub;
using CPub.LangV2;
using FenveDor;
using N61100.Host;
namespace N61100.UIHost.SEQ_CC
{
	/// <summary>
	/// Dialog that edits a channel's sequence files and writes them to each device in ChlList.
	/// </summary>
	internal class FormMgrListM : TCustomDlgFormV2
	{
		/// <summary>
		/// The wait panel starts hidden and appears only between BeginWait and EndWait. Both frames
		/// get the same FMgr instance, so they work on one file list.
		/// </summary>
		public FormMgrListM()
		{
			this.InitializeComponent();
			base.Width = 1200;
			base.Height = 760;
			this.pnlWait.Visible = false;
			this.FMgr = new TListMMgr();
			this.FFraFileList = new FrameListMFileList();
			this.FFraFileList.Parent = this.grpFileList;
			this.FFraFileList.Dock = DockStyle.Fill;
			this.FFraFileList.Mgr = this.FMgr;
			// Choosing a file in the list calls EvtSelectChl, which fills the step editor with
			// that file.
			this.FFraFileList.OnSelectedItem = new EventPubLVSelectedItem(this.EvtSelectChl);
			this.FFraStepEditor = new FrameListMStepEditor();
			this.FFraStepEditor.Parent = this.grpStepList;
			this.FFraStepEditor.Dock = DockStyle.Fill;
			this.FFraStepEditor.Mgr = this.FMgr;
		}

		public void PutChl(TChlPage AChl, TChlPageList AChlList)
		{
			// When both arguments are given, AChlList replaces AChl, because each branch clears
			// the list first.
			if (AChl != null)
			{
				this.FMgr.ChlList.Clear();
				this.FMgr.ChlList.Add(AChl);
			}
			if (AChlList != null)
			{
				this.FMgr.ChlList.Clear();
				this.FMgr.ChlList.AddRange(AChlList);
			}
			if (this.FMgr.ChlList.Count > 0)
			{
				// The file list is loaded from the first channel only; the others receive the same
				// files on save.
				this.FMgr.LoadFormChl(this.FMgr.ChlList[0].DevID.GetCaption());
			}
			this.UpdateSEQUI();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

		public void PutFileBH(int ABH)
		{
			// ABH is one-based, so 3 selects index 2; a negative value selects the first file,
			// while 0 gives index -1.
			if (ABH < 0)
			{
				ABH = 1;
			}
			this.FFraFileList.SelectedIndex = ABH - 1;
		}

		private void UpdateSEQUI()
		{
			this.FFraFileList.LoadData(this.FMgr.List);
			// Each reload, including after import, resets the selection to the first file.
			this.FFraFileList.SelectedIndex = 0;
		}

		private bool PutSave()
		{
			// This stays false and is returned only when a device write fails.
			bool result = false;
			int chlIndex = 0;
			// The edited files are stored to every channel before asking, so they are kept even if
			// the user declines the device write.
			while (chlIndex < this.FMgr.ChlList.Count)
			{
				this.FMgr.SaveToChl(this.FMgr.ChlList[chlIndex].DevID.GetCaption());
				chlIndex++;
			}
			if (PublicSys.ConfirmMsg(LangMRs.FormMgrSEQ_PutSave))
			{
				// Starting at true means an empty channel list, where nothing is written, still
				// counts as success.
				bool written = true;
				string errMsg = "";
				this.BeginWait();
				try
				{
					// The bar runs from 0 to the channel count; the value shown before each write
					// is the number already done, for example 0/3, then 1/3, then 2/3.
					this.prbWaitCount.Maximum = this.FMgr.ChlList.Count;
					this.prbWaitCount.Minimum = 0;
					this.prbWaitCount.Value = 0;
					for (int i = 0; i < this.FMgr.ChlList.Count; i++)
					{
						this.UpdateWaitProgress(i);
						TChlPage tchlPage = this.FMgr.ChlList[i];
						string writeErr;
						written = this.WriteSEQ(tchlPage, out writeErr);
						// The first failing channel stops the loop; channels after it are not
						// written.
						if (!written)
						{
							// The message puts the device caption, the fixed error text and the
							// writer's own error on separate lines.
							errMsg = tchlPage.DevID.GetCaption() + PubTypes.NewLines + LangMRs.SEQ_PutSaveError + PubTypes.NewLines + writeErr;
							break;
						}
					}
				}
				finally
				{
					this.EndWait();
				}
				if (!written)
				{
					PublicSys.InfMsg(errMsg);
					return result;
				}
			}
			// A declined confirmation still counts as success, and the dialog closes.
			this.FIsUpdate = true;
			return true;
		}

		/// <summary>
		/// Returns true only when every file and the closing WriteSEQEnd succeed; on a failed file,
		/// AErr holds the writer's LastError. An exception still passes out after the cleanup in
		/// finally.
		/// </summary>
		private bool WriteSEQ(TChlPage AChl, out string AErr)
		{
			AErr = "";
			bool result = false;
			TSEQWriteDev tseqwriteDev = new TSEQWriteDev();
			// BeginCmd and LockPort are undone in the finally block, so an early return or
			// exception still releases the port.
			G_AppGlobal.AfxHostObj.BeginCmd();
			AChl.HostChl.LockPort();
			try
			{
				tseqwriteDev.PutChl(AChl);
				// Files go to the device in list order, one WriteSEQFile call each.
				for (int i = 0; i < this.FMgr.List.Count; i++)
				{
					if (!tseqwriteDev.WriteSEQFile(this.FMgr.List[i]))
					{
						AErr = tseqwriteDev.LastError;
						return result;
					}
				}
				// WriteSEQEnd runs only after every file is written; a failed file returns first
				// and skips it.
				tseqwriteDev.WriteSEQEnd();
				result = true;
			}
			finally
			{
				AChl.HostChl.UnlockPort();
				G_AppGlobal.AfxHostObj.EndCmd();
			}
			return result;
		}

		private void BeginWait()
		{
			// Centres the panel in the form; for example, a form 1200 wide and a panel 400 wide
			// gives x = 400.
			this.pnlWait.Location = new Point((base.Width - this.pnlWait.Width) / 2, (base.Height - this.pnlWait.Height) / 2);
			// Each call makes a new 12-point font from the label's current font name.
			this.lblWait.Font = new Font(this.lblWait.Font.Name, 12f);
			this.lblWait.Text = LangMRs.BeginWait;
			this.pnlWait.Visible = true;
			this.pnlWait.BringToFront();
			// DoEvents lets the wait panel draw before the writes, which run on the UI thread.
			Application.DoEvents();
		}

		private void UpdateWaitProgress(int AValue)
		{
			// Value must lie between Minimum and Maximum; PutSave passes indexes 0 to Count-1
			// after setting that range.
			this.prbWaitCount.Value = AValue;
			this.lblWaitCount.Text = string.Format("{0}/{1}", AValue, this.prbWaitCount.Maximum);
			Application.DoEvents();
		}

		private void EndWait()
		{
			this.pnlWait.Visible = false;
		}

		private void EvtSelectChl(object Sender, PubLVSelectedItemArgs e)
		{
			// A selection that is not a TListMFile is ignored and leaves the editor unchanged.
			if (e.Selected is TListMFile)
			{
				TListMFile tlistMFile = e.Selected as TListMFile;
				// The caption is the bracketed file number followed by the step text; BH 3 gives
				// "[3]" and then the step label.
				this.grpStepList.Text = string.Format("[{0}]", tlistMFile.BH) + CommonRs.C_Step;
				this.FFraStepEditor.LoadData(tlistMFile);
				this.FFraStepEditor.UpdateToCtrl();
			}
		}

		private void btnOK_Click(object sender, EventArgs e)
		{
			// When a write fails, the dialog stays open so the user can try again or cancel.
			if (this.PutSave())
			{
				base.Close();
			}
		}

		private void btnCancel_Click(object sender, EventArgs e)
		{
			// Closes without calling PutSave, so nothing is stored to the channels.
			base.Close();
		}

		private void btnExport_Click(object sender, EventArgs e)
		{
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = "SEQFile|*.xml";
			saveFileDialog.DefaultExt = "xml";
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				// If the save dialog is cancelled, nothing is exported.
				this.FMgr.SaveToXMLFile(saveFileDialog.FileName);
			}
		}

		private void btnImport_Click(object sender, EventArgs e)
		{
			OpenFileDialog openFileDialog = new OpenFileDialog();
			openFileDialog.Filter = "SEQFile|*.xml";
			openFileDialog.DefaultExt = "xml";
			if (openFileDialog.ShowDialog() == DialogResult.OK)
			{
				this.FMgr.LoadFormXMLFile(openFileDialog.FileName);
				// The grid is reloaded so it shows the imported files and selects the first one.
				this.UpdateSEQUI();
			}
		}

		/// <summary>
		/// Creates the controls and connects the four button handlers; sizes, positions and texts
		/// come from the form's resources.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(FormMgrListM));
			this.btnCancel = new global::DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new global::DevExpress.XtraEditors.SimpleButton();
			this.pnlWork = new Panel();
			this.splitter1 = new Splitter();
			this.grpStepList = new global::DevExpress.XtraEditors.GroupControl();
			this.grpFileList = new global::DevExpress.XtraEditors.GroupControl();
			this.btnExport = new global::DevExpress.XtraEditors.SimpleButton();
			this.btnImport = new global::DevExpress.XtraEditors.SimpleButton();
			this.pnlWait = new global::DevExpress.XtraEditors.PanelControl();
			this.lblWaitCount = new global::DevExpress.XtraEditors.LabelControl();
			this.prbWaitCount = new ProgressBar();
			this.lblWait = new global::DevExpress.XtraEditors.LabelControl();
			this.errorProvider1 = new ErrorProvider();
			this.pnlWork.SuspendLayout();
			((ISupportInitialize)this.grpStepList).BeginInit();
			((ISupportInitialize)this.grpFileList).BeginInit();
			((ISupportInitialize)this.pnlWait).BeginInit();
			this.pnlWait.SuspendLayout();
			((ISupportInitialize)this.errorProvider1).BeginInit();
			base.SuspendLayout();
			componentResourceManager.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Click += new global::System.EventHandler(this.btnCancel_Click);
			componentResourceManager.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.Click += new global::System.EventHandler(this.btnOK_Click);
			componentResourceManager.ApplyResources(this.pnlWork, "pnlWork");
			this.pnlWork.Controls.Add(this.splitter1);
			this.pnlWork.Controls.Add(this.grpStepList);
			this.pnlWork.Controls.Add(this.grpFileList);
			this.pnlWork.Name = "pnlWork";
			componentResourceManager.ApplyResources(this.splitter1, "splitter1");
			this.splitter1.Name = "splitter1";
			this.splitter1.TabStop = false;
			componentResourceManager.ApplyResources(this.grpStepList, "grpStepList");
			this.grpStepList.Name = "grpStepList";
			componentResourceManager.ApplyResources(this.grpFileList, "grpFileList");
			this.grpFileList.Name = "grpFileList";
			componentResourceManager.ApplyResources(this.btnExport, "btnExport");
			this.btnExport.Name = "btnExport";
			this.btnExport.Click += new global::System.EventHandler(this.btnExport_Click);
			componentResourceManager.ApplyResources(this.btnImport, "btnImport");
			this.btnImport.Name = "btnImport";
			this.btnImport.Click += new global::System.EventHandler(this.btnImport_Click);
			this.pnlWait.Controls.Add(this.lblWaitCount);
			this.pnlWait.Controls.Add(this.prbWaitCount);
			this.pnlWait.Controls.Add(this.lblWait);
			componentResourceManager.ApplyResources(this.pnlWait, "pnlWait");
			this.pnlWait.Name = "pnlWait";
			componentResourceManager.ApplyResources(this.lblWaitCount, "lblWaitCount");
			this.lblWaitCount.Name = "lblWaitCount";
			componentResourceManager.ApplyResources(this.prbWaitCount, "prbWaitCount");
			this.prbWaitCount.Name = "prbWaitCount";
			this.prbWaitCount.Value = 50;
			this.lblWait.Appearance.Options.UseTextOptions = true;
			this.lblWait.Appearance.TextOptions.HAlignment = global::DevExpress.Utils.HorzAlignment.Center;
			componentResourceManager.ApplyResources(this.lblWait, "lblWait");
			this.lblWait.Name = "lblWait";
			this.errorProvider1.ContainerControl = this;
			base.Appearance.Options.UseFont = true;
			componentResourceManager.ApplyResources(this, "$this");
			base.Controls.Add(this.pnlWait);
			base.Controls.Add(this.pnlWork);
			base.Controls.Add(this.btnOK);
			base.Controls.Add(this.btnCancel);
			base.Controls.Add(this.btnExport);
			base.Controls.Add(this.btnImport);
			base.IconOptions.ShowIcon = false;
			base.Name = "FormMgrListM";
			this.pnlWork.ResumeLayout(false);
			((ISupportInitialize)this.grpStepList).EndInit();
			((ISupportInitialize)this.grpFileList).EndInit();
			((ISupportInitialize)this.pnlWait).EndInit();
			this.pnlWait.ResumeLayout(false);
			this.pnlWait.PerformLayout();
			((ISupportInitialize)this.errorProvider1).EndInit();
			base.ResumeLayout(false);
		}

		private FrameListMFileList FFraFileList;

		private FrameListMStepEditor FFraStepEditor;

		/// <summary>
		/// Holds the channel list and the file list. Both frames, saving, import and export all use
		/// it.
		/// </summary>
		private TListMMgr FMgr;

		private IContainer components;

		private global::DevExpress.XtraEditors.SimpleButton btnCancel;

		private global::DevExpress.XtraEditors.SimpleButton btnOK;

		private Panel pnlWork;

		private Splitter splitter1;

		private global::DevExpress.XtraEditors.GroupControl grpStepList;

		private global::DevExpress.XtraEditors.GroupControl grpFileList;

		private global::DevExpress.XtraEditors.SimpleButton btnExport;

		private global::DevExpress.XtraEditors.SimpleButton btnImport;

		private global::DevExpress.XtraEditors.PanelControl pnlWait;

		private global::DevExpress.XtraEditors.LabelControl lblWait;

		private global::DevExpress.XtraEditors.LabelControl lblWaitCount;

		private ProgressBar prbWaitCount;

		private ErrorProvider errorProvider1;
	}
}
