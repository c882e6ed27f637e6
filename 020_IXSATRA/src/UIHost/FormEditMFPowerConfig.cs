/*
 * A modal dialog that edits one value, either in a free-text editor or by picking from a drop-down
 * list. Callers call PutEditLX to choose the mode and label, call LoadRange to fill the list in
 * list mode, show the dialog, then call GetEdtValue. FIsCbb, set by PutEditLX, decides which
 * control is visible and which one GetEdtValue reads.
 */
using CPub;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;

namespace IXSATRA.UIHost
{
    // 修改管控参数
    internal class FormEditMFPowerConfig : TCustomDlgFormV2
    {
        private bool FIsCbb = false;// 是否是下拉框输入

        private IContainer components;
        private SimpleButton btnOK;
        private SimpleButton btnCancel;
        private PanelControl pnlWork;
        private ComboBoxEdit cbbSetV;
        private TextEdit edtSetV;
        private LabelControl lblSetV;

        public FormEditMFPowerConfig()
        {
            InitializeComponent();
        }

        // 确定
        private void btnOK_Click(object sender, EventArgs e)
        {
            // Only OK sets FIsUpdate; Cancel just closes.
            FIsUpdate = true;
            Close();
        }

        // 取消
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }

        // 加载下拉的列表
        public void LoadRange(List<string> AList)
        {
            cbbSetV.Properties.Items.Clear();

            for (int i = 0; i < AList.Count; i++)
            {
                cbbSetV.Properties.Items.Add(AList[i]);
            }

            // Preselects the first item, so GetEdtValue returns 0 unless the user picks another.
            cbbSetV.SelectedIndex = 0;
        }

        // 初始化编辑框
        public void PutEditLX(int AID, string AlblText)
        {
            lblSetV.Text = AlblText;
            // Only AID 3 selects list mode; any other value uses the text editor.
            FIsCbb = (AID == 3);
            cbbSetV.Visible = FIsCbb;
            edtSetV.Visible = !FIsCbb;
            // Moves the combo box from y=72 up to the text editor's y=37, so whichever control is
            // visible sits directly under the label.
            cbbSetV.Top = edtSetV.Top;
        }

        /// <summary>
        /// 获取编辑框的值
        /// </summary>
        public object GetEdtValue()
        {
            object VResultV = null;

            if (FIsCbb)
            {
                // List mode returns the selected position as an int, not the item text.
                VResultV = cbbSetV.SelectedIndex;
            }
            else
            {
                VResultV = TAppDevExpress.GetEdtValue(edtSetV, -99);
            }

            return VResultV;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            btnOK = new SimpleButton();
            btnCancel = new SimpleButton();
            pnlWork = new PanelControl();
            cbbSetV = new ComboBoxEdit();
            edtSetV = new TextEdit();
            lblSetV = new LabelControl();
            ((ISupportInitialize)pnlWork).BeginInit();
            pnlWork.SuspendLayout();
            ((ISupportInitialize)cbbSetV.Properties).BeginInit();
            ((ISupportInitialize)edtSetV.Properties).BeginInit();
            SuspendLayout();
            // 
            // btnOK
            // 
            btnOK.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnOK.Location = new Point(72, 137);
            btnOK.Margin = new Padding(4, 4, 4, 4);
            btnOK.Name = "btnOK";
            btnOK.Size = new Size(88, 27);
            btnOK.TabIndex = 5;
            btnOK.Text = "确定";
            btnOK.Click += new EventHandler(btnOK_Click);
            // 
            // btnCancel
            // 
            btnCancel.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            btnCancel.Location = new Point(167, 137);
            btnCancel.Margin = new Padding(4, 4, 4, 4);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(88, 27);
            btnCancel.TabIndex = 6;
            btnCancel.Text = "取消";
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // pnlWork
            // 
            pnlWork.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            pnlWork.Controls.Add(cbbSetV);
            pnlWork.Controls.Add(edtSetV);
            pnlWork.Controls.Add(lblSetV);
            pnlWork.Location = new Point(14, 13);
            pnlWork.Margin = new Padding(4, 2, 4, 2);
            pnlWork.Name = "pnlWork";
            pnlWork.Size = new Size(299, 118);
            pnlWork.TabIndex = 4;
            // 
            // cbbSetV
            // 
            cbbSetV.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            cbbSetV.Location = new Point(9, 72);
            cbbSetV.Margin = new Padding(2);
            cbbSetV.Name = "cbbSetV";
            cbbSetV.Properties.Buttons.AddRange(new EditorButton[] { new EditorButton(ButtonPredefines.Combo) });
            cbbSetV.Properties.TextEditStyle = TextEditStyles.DisableTextEditor;
            cbbSetV.Size = new Size(280, 20);
            cbbSetV.TabIndex = 3;
            // 
            // edtSetV
            // 
            edtSetV.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            edtSetV.EditValue = "0";
            edtSetV.Location = new Point(9, 37);
            edtSetV.Margin = new Padding(2);
            edtSetV.Name = "edtSetV";
            edtSetV.Size = new Size(280, 20);
            edtSetV.TabIndex = 1;
            // 
            // lblSetV
            // 
            lblSetV.Location = new Point(9, 15);
            lblSetV.Margin = new Padding(4, 4, 4, 4);
            lblSetV.Name = "lblSetV";
            lblSetV.Size = new Size(36, 14);
            lblSetV.TabIndex = 0;
            lblSetV.Text = "恒压值";
            // 
            // FormEditMFPowerConfig
            // 
            Appearance.Options.UseFont = true;
            AutoScaleDimensions = new SizeF(7f, 14f);
            AutoScaleMode = AutoScaleMode.None;
            ClientSize = new Size(327, 177);
            Controls.Add(btnOK);
            Controls.Add(btnCancel);
            Controls.Add(pnlWork);
            IconOptions.ShowIcon = false;
            Margin = new Padding(4, 4, 4, 4);
            Name = "FormEditMFPowerConfig";
            Text = "编辑";
            ((ISupportInitialize)pnlWork).EndInit();
            pnlWork.ResumeLayout(false);
            pnlWork.PerformLayout();
            ((ISupportInitialize)cbbSetV.Properties).EndInit();
            ((ISupportInitialize)edtSetV.Properties).EndInit();
            ResumeLayout(false);
        }
    }
}
