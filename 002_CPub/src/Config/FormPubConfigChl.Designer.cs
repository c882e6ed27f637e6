using DevExpress.XtraEditors;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Windows.Forms;
using CPub;

namespace CPub.Config
{
	public partial class FormPubConfigChl : TCustomDlgFormV2
	{
		private global::System.ComponentModel.IContainer components = null;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (this.components != null))
			{
				this.components.Dispose();
			}
			base.Dispose(disposing);
		}

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
			global::System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormPubConfigChl));
			this.pnlWork = new global::DevExpress.XtraEditors.PanelControl();
			this.grdList = new global::DevExpress.XtraGrid.GridControl();
			this.pmList = new global::System.Windows.Forms.ContextMenuStrip();
			this.mID_DefaultChlName0 = new global::System.Windows.Forms.ToolStripMenuItem();
			this.mID_DefaultChlName1 = new global::System.Windows.Forms.ToolStripMenuItem();
			this.mID_DefaultChlName2 = new global::System.Windows.Forms.ToolStripMenuItem();
			this.mID_AllChk = new global::System.Windows.Forms.ToolStripMenuItem();
			this.mID_UnAllChk = new global::System.Windows.Forms.ToolStripMenuItem();
			this.gtvList = new global::DevExpress.XtraGrid.Views.Grid.GridView();
			this.gtvList1 = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.gtvList2 = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.gtvList3 = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.gtvList4 = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.repositoryItemCheckEdit1 = new global::DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
			this.gtvList5 = new global::DevExpress.XtraGrid.Columns.GridColumn();
			this.btnCancel = new global::DevExpress.XtraEditors.SimpleButton();
			this.btnOK = new global::DevExpress.XtraEditors.SimpleButton();
			this.btnOnther = new global::DevExpress.XtraEditors.SimpleButton();
			this.gtvList6 = new global::DevExpress.XtraGrid.Columns.GridColumn();
			((global::System.ComponentModel.ISupportInitialize)this.pnlWork).BeginInit();
			this.pnlWork.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.grdList).BeginInit();
			this.pmList.SuspendLayout();
			((global::System.ComponentModel.ISupportInitialize)this.gtvList).BeginInit();
			((global::System.ComponentModel.ISupportInitialize)this.repositoryItemCheckEdit1).BeginInit();
			this.SuspendLayout();
			// 
			// pnlWork
			// 
			resources.ApplyResources(this.pnlWork, "pnlWork");
			this.pnlWork.Controls.Add(this.grdList);
			this.pnlWork.Name = "pnlWork";
			// 
			// grdList
			// 
			this.grdList.ContextMenuStrip = this.pmList;
			resources.ApplyResources(this.grdList, "grdList");
			this.grdList.EmbeddedNavigator.Margin = ((global::System.Windows.Forms.Padding)(resources.GetObject("grdList.EmbeddedNavigator.Margin")));
			this.grdList.MainView = this.gtvList;
			this.grdList.Name = "grdList";
			this.grdList.RepositoryItems.AddRange(new global::DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
			this.grdList.ViewCollection.AddRange(new global::DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gtvList});
			// 
			// pmList
			// 
			this.pmList.Items.AddRange(new global::System.Windows.Forms.ToolStripItem[] {
            this.mID_DefaultChlName0,
            this.mID_DefaultChlName1,
            this.mID_DefaultChlName2,
            this.mID_AllChk,
            this.mID_UnAllChk});
			this.pmList.Name = "pmList";
			resources.ApplyResources(this.pmList, "pmList");
			// 
			// mID_DefaultChlName0
			// 
			this.mID_DefaultChlName0.Name = "mID_DefaultChlName0";
			resources.ApplyResources(this.mID_DefaultChlName0, "mID_DefaultChlName0");
			this.mID_DefaultChlName0.Tag = "1";
			// 
			// mID_DefaultChlName1
			// 
			this.mID_DefaultChlName1.Name = "mID_DefaultChlName1";
			resources.ApplyResources(this.mID_DefaultChlName1, "mID_DefaultChlName1");
			this.mID_DefaultChlName1.Tag = "0";
			// 
			// mID_DefaultChlName2
			// 
			this.mID_DefaultChlName2.Name = "mID_DefaultChlName2";
			resources.ApplyResources(this.mID_DefaultChlName2, "mID_DefaultChlName2");
			this.mID_DefaultChlName2.Tag = "1";
			// 
			// mID_AllChk
			// 
			this.mID_AllChk.Name = "mID_AllChk";
			resources.ApplyResources(this.mID_AllChk, "mID_AllChk");
			this.mID_AllChk.Click += new System.EventHandler(this.mID_AllChk_Click);
			// 
			// mID_UnAllChk
			// 
			this.mID_UnAllChk.Name = "mID_UnAllChk";
			resources.ApplyResources(this.mID_UnAllChk, "mID_UnAllChk");
			this.mID_UnAllChk.Click += new System.EventHandler(this.mID_UnAllChk_Click);
			// 
			// gtvList
			// 
			this.gtvList.Columns.AddRange(new global::DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gtvList1,
            this.gtvList2,
            this.gtvList3,
            this.gtvList4,
            this.gtvList5,
            this.gtvList6});
			this.gtvList.DetailHeight = 288;
			this.gtvList.FixedLineWidth = 1;
			this.gtvList.GridControl = this.grdList;
			this.gtvList.Name = "gtvList";
			this.gtvList.OptionsCustomization.AllowSort = false;
			this.gtvList.OptionsView.ShowGroupPanel = false;
			// 
			// gtvList1
			// 
			resources.ApplyResources(this.gtvList1, "gtvList1");
			this.gtvList1.Name = "gtvList1";
			// 
			// gtvList2
			// 
			resources.ApplyResources(this.gtvList2, "gtvList2");
			this.gtvList2.Name = "gtvList2";
			// 
			// gtvList3
			// 
			resources.ApplyResources(this.gtvList3, "gtvList3");
			this.gtvList3.Name = "gtvList3";
			// 
			// gtvList4
			// 
			this.gtvList4.ColumnEdit = this.repositoryItemCheckEdit1;
			resources.ApplyResources(this.gtvList4, "gtvList4");
			this.gtvList4.Name = "gtvList4";
			// 
			// repositoryItemCheckEdit1
			// 
			resources.ApplyResources(this.repositoryItemCheckEdit1, "repositoryItemCheckEdit1");
			this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
			// 
			// gtvList5
			// 
			resources.ApplyResources(this.gtvList5, "gtvList5");
			this.gtvList5.MinWidth = 17;
			this.gtvList5.Name = "gtvList5";
			// 
			// btnCancel
			// 
			resources.ApplyResources(this.btnCancel, "btnCancel");
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
			// 
			// btnOK
			// 
			resources.ApplyResources(this.btnOK, "btnOK");
			this.btnOK.Name = "btnOK";
			this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
			// 
			// btnOnther
			// 
			resources.ApplyResources(this.btnOnther, "btnOnther");
			this.btnOnther.Name = "btnOnther";
			this.btnOnther.Click += new System.EventHandler(this.btnOnther_Click);
			// 
			// gtvList6
			// 
			resources.ApplyResources(this.gtvList6, "gtvList6");
			this.gtvList6.Name = "gtvList6";
			// 
			// FormPubConfigChl
			// 
			this.Appearance.Options.UseFont = true;
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.btnOnther);
			this.Controls.Add(this.pnlWork);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOK);
			this.Name = "FormPubConfigChl";
			this.Load += new System.EventHandler(this.FormPubConfigChl_Load);
			((global::System.ComponentModel.ISupportInitialize)this.pnlWork).EndInit();
			this.pnlWork.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)this.grdList).EndInit();
			this.pmList.ResumeLayout(false);
			((global::System.ComponentModel.ISupportInitialize)this.gtvList).EndInit();
			((global::System.ComponentModel.ISupportInitialize)this.repositoryItemCheckEdit1).EndInit();
			this.ResumeLayout(false);

        }

        #endregion

        private PanelControl pnlWork;

        private GridControl grdList;

        private GridView gtvList;

        private GridColumn gtvList1;

        private GridColumn gtvList2;

        private GridColumn gtvList3;

        private GridColumn gtvList4;

        private SimpleButton btnCancel;

        private SimpleButton btnOK;

        private ContextMenuStrip pmList;

        private ToolStripMenuItem mID_DefaultChlName1;

        private ToolStripMenuItem mID_AllChk;

        private ToolStripMenuItem mID_UnAllChk;

        private SimpleButton btnOnther;

        private global::DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;

        private GridColumn gtvList5;

        private ToolStripMenuItem mID_DefaultChlName2;

        private ToolStripMenuItem mID_DefaultChlName0;

        private GridColumn gtvList6;

    }
}
