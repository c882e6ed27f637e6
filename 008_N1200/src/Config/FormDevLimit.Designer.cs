using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraGrid;
using DevExpress.XtraGrid.Columns;
using System.ComponentModel;

namespace N1200.Config
{
    partial class FormDevLimit
    {
        /// <summary> 
        /// 必需的设计器变量。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows 窗体设计器生成的代码

        /// <summary>
        /// 设计器支持所需的方法 - 不要修改
        /// 使用代码编辑器修改此方法的内容。
        /// </summary>
        private void InitializeComponent()
        {
            this.btnOK = new DevExpress.XtraEditors.SimpleButton();
            this.btnCancel = new DevExpress.XtraEditors.SimpleButton();
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.grdList = new DevExpress.XtraGrid.GridControl();
            this.gtvList = new DevExpress.XtraGrid.Views.Grid.GridView();
            this.gtvList1 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList3 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList4 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.repositoryItemCheckEdit1 = new DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit();
            this.gtvList5 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.gtvList6 = new DevExpress.XtraGrid.Columns.GridColumn();
            this.btnReadDev = new DevExpress.XtraEditors.SimpleButton();
            this.btnAllChk = new DevExpress.XtraEditors.SimpleButton();
            this.btnAllUnchk = new DevExpress.XtraEditors.SimpleButton();
            this.panelControl1 = new DevExpress.XtraEditors.PanelControl();
            this.btnBatEdit = new DevExpress.XtraEditors.SimpleButton();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.gtvList)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).BeginInit();
            this.panelControl1.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnOK
            // 
            this.btnOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOK.Location = new System.Drawing.Point(6, 509);
            this.btnOK.Margin = new System.Windows.Forms.Padding(4);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(146, 23);
            this.btnOK.TabIndex = 23;
            this.btnOK.Text = "确定";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.Location = new System.Drawing.Point(6, 540);
            this.btnCancel.Margin = new System.Windows.Forms.Padding(4);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(146, 23);
            this.btnCancel.TabIndex = 24;
            this.btnCancel.Text = "取消";
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // pnlWork
            // 
            this.pnlWork.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.pnlWork.BorderStyle = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.pnlWork.Controls.Add(this.grdList);
            this.pnlWork.Location = new System.Drawing.Point(8, 13);
            this.pnlWork.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.pnlWork.Name = "pnlWork";
            this.pnlWork.Size = new System.Drawing.Size(629, 569);
            this.pnlWork.TabIndex = 22;
            // 
            // grdList
            // 
            this.grdList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.grdList.EmbeddedNavigator.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grdList.Location = new System.Drawing.Point(0, 0);
            this.grdList.MainView = this.gtvList;
            this.grdList.Margin = new System.Windows.Forms.Padding(3, 2, 3, 2);
            this.grdList.Name = "grdList";
            this.grdList.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemCheckEdit1});
            this.grdList.Size = new System.Drawing.Size(629, 569);
            this.grdList.TabIndex = 1;
            this.grdList.ViewCollection.AddRange(new DevExpress.XtraGrid.Views.Base.BaseView[] {
            this.gtvList});
            // 
            // gtvList
            // 
            this.gtvList.Columns.AddRange(new DevExpress.XtraGrid.Columns.GridColumn[] {
            this.gtvList1,
            this.gtvList3,
            this.gtvList4,
            this.gtvList5,
            this.gtvList6});
            this.gtvList.DetailHeight = 288;
            this.gtvList.FixedLineWidth = 1;
            this.gtvList.GridControl = this.grdList;
            this.gtvList.Name = "gtvList";
            this.gtvList.OptionsCustomization.AllowSort = false;
            this.gtvList.OptionsView.ColumnAutoWidth = false;
            this.gtvList.OptionsView.ShowGroupPanel = false;
            // 
            // gtvList1
            // 
            this.gtvList1.Caption = "gridColumn1";
            this.gtvList1.Name = "gtvList1";
            // 
            // gtvList3
            // 
            this.gtvList3.Caption = "通道名称";
            this.gtvList3.Name = "gtvList3";
            this.gtvList3.Visible = true;
            this.gtvList3.VisibleIndex = 0;
            this.gtvList3.Width = 150;
            // 
            // gtvList4
            // 
            this.gtvList4.Caption = "启用";
            this.gtvList4.ColumnEdit = this.repositoryItemCheckEdit1;
            this.gtvList4.Name = "gtvList4";
            this.gtvList4.Visible = true;
            this.gtvList4.VisibleIndex = 1;
            this.gtvList4.Width = 60;
            // 
            // repositoryItemCheckEdit1
            // 
            this.repositoryItemCheckEdit1.AutoHeight = false;
            this.repositoryItemCheckEdit1.Name = "repositoryItemCheckEdit1";
            // 
            // gtvList5
            // 
            this.gtvList5.Caption = "下限值";
            this.gtvList5.MinWidth = 17;
            this.gtvList5.Name = "gtvList5";
            this.gtvList5.Visible = true;
            this.gtvList5.VisibleIndex = 2;
            this.gtvList5.Width = 150;
            // 
            // gtvList6
            // 
            this.gtvList6.Caption = "上限值";
            this.gtvList6.Name = "gtvList6";
            this.gtvList6.Visible = true;
            this.gtvList6.VisibleIndex = 3;
            this.gtvList6.Width = 150;
            // 
            // btnReadDev
            // 
            this.btnReadDev.Location = new System.Drawing.Point(6, 98);
            this.btnReadDev.Margin = new System.Windows.Forms.Padding(4);
            this.btnReadDev.Name = "btnReadDev";
            this.btnReadDev.Size = new System.Drawing.Size(146, 23);
            this.btnReadDev.TabIndex = 25;
            this.btnReadDev.Text = "读取设备参数";
            this.btnReadDev.Click += new System.EventHandler(this.btnReadDev_Click);
            // 
            // btnAllChk
            // 
            this.btnAllChk.Location = new System.Drawing.Point(6, 37);
            this.btnAllChk.Margin = new System.Windows.Forms.Padding(4);
            this.btnAllChk.Name = "btnAllChk";
            this.btnAllChk.Size = new System.Drawing.Size(70, 23);
            this.btnAllChk.TabIndex = 26;
            this.btnAllChk.Text = "全选";
            this.btnAllChk.Click += new System.EventHandler(this.btnAllChk_Click);
            // 
            // btnAllUnchk
            // 
            this.btnAllUnchk.Location = new System.Drawing.Point(82, 37);
            this.btnAllUnchk.Margin = new System.Windows.Forms.Padding(4);
            this.btnAllUnchk.Name = "btnAllUnchk";
            this.btnAllUnchk.Size = new System.Drawing.Size(70, 23);
            this.btnAllUnchk.TabIndex = 27;
            this.btnAllUnchk.Text = "全否";
            this.btnAllUnchk.Click += new System.EventHandler(this.btnAllUnchk_Click);
            // 
            // panelControl1
            // 
            this.panelControl1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelControl1.Controls.Add(this.btnBatEdit);
            this.panelControl1.Controls.Add(this.btnReadDev);
            this.panelControl1.Controls.Add(this.btnOK);
            this.panelControl1.Controls.Add(this.btnCancel);
            this.panelControl1.Controls.Add(this.btnAllUnchk);
            this.panelControl1.Controls.Add(this.btnAllChk);
            this.panelControl1.Location = new System.Drawing.Point(643, 13);
            this.panelControl1.Name = "panelControl1";
            this.panelControl1.Size = new System.Drawing.Size(158, 569);
            this.panelControl1.TabIndex = 28;
            // 
            // btnBatEdit
            // 
            this.btnBatEdit.Location = new System.Drawing.Point(6, 6);
            this.btnBatEdit.Margin = new System.Windows.Forms.Padding(4);
            this.btnBatEdit.Name = "btnBatEdit";
            this.btnBatEdit.Size = new System.Drawing.Size(146, 23);
            this.btnBatEdit.TabIndex = 28;
            this.btnBatEdit.Text = "批量修改值";
            this.btnBatEdit.Click += new System.EventHandler(this.btnBatEdit_Click);
            // 
            // FormDevLimit
            // 
            this.Appearance.Options.UseFont = true;
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(812, 594);
            this.Controls.Add(this.panelControl1);
            this.Controls.Add(this.pnlWork);
            this.IconOptions.ShowIcon = false;
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "FormDevLimit";
            this.Text = "设置";
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.grdList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.gtvList)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemCheckEdit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.panelControl1)).EndInit();
            this.panelControl1.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private SimpleButton btnOK;
        private SimpleButton btnCancel;
        private PanelControl pnlWork;
        private GridControl grdList;
        private DevExpress.XtraGrid.Views.Grid.GridView gtvList;
        private GridColumn gtvList1;
        private GridColumn gtvList3;
        private GridColumn gtvList4;
        private DevExpress.XtraEditors.Repository.RepositoryItemCheckEdit repositoryItemCheckEdit1;
        private GridColumn gtvList5;
        private GridColumn gtvList6;
        private SimpleButton btnReadDev;
        private SimpleButton btnAllChk;
        private SimpleButton btnAllUnchk;
        private PanelControl panelControl1;
        private SimpleButton btnBatEdit;
    }



}
