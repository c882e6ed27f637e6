/*
 * A WinForms user control that edits the fields of one sequence step: set value, rise and fall
 * rates, step delay, a set range and an echo range. The numeric properties parse their text boxes
 * on every read and pass -99 as the fallback to StrToFloatDef. Each range combo shows two
 * captions, and a parallel ID list maps the selected index to a range ID. Setting MF to Rest hides
 * every field except the delay and moves the delay to the top. VisibleRate shows or hides the rate
 * fields, and their getters return 0 while the fields are hidden.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using FenveDor;

namespace N6140.UIHost.SEQ
{
    /// <summary>
    /// 参数编辑窗体组件
    /// </summary>
    public class FramePnlSEQItem : UserControl
    {
        private CPub.TPubLabelHint FLabelHint;
        /// <summary>
        /// Runs parallel to the cbbRange items, so combo index i maps to FRangeIDList[i].
        /// </summary>
        private List<int> FRangeIDList;
        private List<int> FRangeTwoIDList;
        private TSEQ_MF FMF;
        private bool FVisibleRate;
        private IContainer components;
        private DevExpress.XtraEditors.TextEdit edtSetVal;
        private Label lblSetVal;
        private DevExpress.XtraEditors.TextEdit edtRate2Val;
        private Label lblRate2Val;
        private DevExpress.XtraEditors.TextEdit edtRate1Val;
        private Label lblRate1Val;
        private DevExpress.XtraEditors.TextEdit edtOnTime;
        private Label lblOnTime;
        private Label lblRange;
        private DevExpress.XtraEditors.ComboBoxEdit cbbRange;
        private Label lblRangeTwo;
        private DevExpress.XtraEditors.ComboBoxEdit cbbRangeTwo;

        public FramePnlSEQItem()
        {
            // This must run first because every control used below is created here.
            InitializeComponent();

            FLabelHint = new CPub.TPubLabelHint();
            FLabelHint.PutLabelHint(this);

            FRangeIDList = new List<int>();
            FRangeTwoIDList = new List<int>();

			//量程
            cbbRange.Properties.Items.Clear();
            cbbRange.Properties.Items.Add("大量程");
            // The big range caption at index 0 maps to ID 2. The small range caption at index 1
            // maps to ID 1.
            FRangeIDList.Add(2);
            cbbRange.Properties.Items.Add("小量程");
            FRangeIDList.Add(1);
            // Selecting index 0 keeps the Range getter from indexing the list with -1 before the
            // user makes a choice.
            cbbRange.SelectedIndex = 0;

            cbbRangeTwo.Properties.Items.Clear();
            cbbRangeTwo.Properties.Items.Add("大量程");
            FRangeTwoIDList.Add(2);
            cbbRangeTwo.Properties.Items.Add("小量程");
            FRangeTwoIDList.Add(1);
            cbbRangeTwo.SelectedIndex = 0;

            //延时单位
            lblOnTime.Text = lblOnTime.Text + TSEQStepItem.GetOnTimeDW(true);
        }

        #region ' 内部字段、方法、属性 '

        protected string GetLabelHint(Control ACtrl)
        {
            return FLabelHint.GetLabelHint(ACtrl);
        }


        /// <summary>
        /// 初始显示
        /// </summary>
        public void InitShow()
        {

        }

        /// <summary>
        /// 检测条件
        /// </summary>
        /// <param name="AHint"></param>
        /// <returns></returns>
        public bool TryCheckTJ(ref string AHint)
        {
            return true;
        }

        /// <summary>
        /// 指定值单位
        /// </summary>
        /// <param name="AValue"></param>
        public void PutValueDW(string AValue)
        {
            // The unit is wrapped in parentheses before the caption is rewritten, so "V" is passed
            // as "(V)".
            lblSetVal.Text = PubTypes.PutReplaceDWCaption(lblSetVal.Text, "(" + AValue + ")");
        }

        /// <summary>
        /// 斜率单位
        /// </summary>
        /// <param name="AValue"></param>
        public void PutRateDW(string AValue)
        {
            // One unit string is applied to both the rise and fall rate labels.
            lblRate1Val.Text = PubTypes.PutReplaceDWCaption(lblRate1Val.Text, "(" + AValue + ")");
            lblRate2Val.Text = PubTypes.PutReplaceDWCaption(lblRate2Val.Text, "(" + AValue + ")");
        }

        /// <summary>
        /// 模式
        /// </summary>
        public TSEQ_MF MF
        {
            get { return FMF; }
            set
            {
                FMF = value;
                // Only Rest changes the layout. Setting another mode later does not show the
                // hidden controls again or move the delay back.
                if (FMF == TSEQ_MF.Rest)
                {
                    cbbRange.Visible = false;
                    lblRange.Visible = false;
                    cbbRangeTwo.Visible = false;
                    lblRangeTwo.Visible = false;
                    edtSetVal.Visible = false;
                    lblSetVal.Visible = false;
                    edtRate1Val.Visible = false;
                    lblRate1Val.Visible = false;
                    edtRate2Val.Visible = false;
                    lblRate2Val.Visible = false;

                    // The delay label and editor take the positions of the range row, which is the
                    // top row. The range controls still report their locations while hidden.
                    lblOnTime.Location = lblRange.Location;
                    edtOnTime.Location = cbbRange.Location;
                }
            }
        }

        /// <summary>
        /// 单步延时
        /// </summary>
        public double SetOnTime
        {
            // Text that does not parse reaches StrToFloatDef with -99 as its default value.
            get { return PublicSys.StrToFloatDef(edtOnTime.Text, -99d); }
            set { edtOnTime.Text = value.ToString(); }
        }

        /// <summary>
        /// 上升斜率
        /// </summary>
        public double SetRate1
        {
            get
            {
                // While the rates are hidden, the getter returns 0 whatever the text box holds.
                if (VisibleRate)
                {
                    return PublicSys.StrToFloatDef(edtRate1Val.Text, -99d);
                }
                else
                {
                    return 0;
                }
            }
            // The setter writes the text even while the field is hidden.
            set { edtRate1Val.Text = value.ToString(); }
        }

        /// <summary>
        /// 下降斜率
        /// </summary>
        public double SetRate2
        {
            get
            {
                if (VisibleRate)
                {
                    return PublicSys.StrToFloatDef(edtRate2Val.Text, -99d);
                }
                else
                {
                    return 0;
                }
            }
            set { edtRate2Val.Text = value.ToString(); }
        }

        /// <summary>
        /// 设定值
        /// </summary>
        public double SetValue
        {
            get { return PublicSys.StrToFloatDef(edtSetVal.Text, -99d); }
            set { edtSetVal.Text = value.ToString(); }
        }

        /// <summary>
        /// 是否显示斜率
        /// </summary>
        public bool VisibleRate
        {
            get { return FVisibleRate; }
            set
            {
                // The flag is stored first because the SetRate1 and SetRate2 getters read it.
                FVisibleRate = value;
                lblRate1Val.Visible = FVisibleRate;
                edtRate1Val.Visible = FVisibleRate;
                lblRate2Val.Visible = FVisibleRate;
                edtRate2Val.Visible = FVisibleRate;
            }
        }

        /// <summary>
        /// 量程
        /// </summary>
        public int Range
        {
            // If SelectedIndex is -1, indexing the list throws. In the setter, an ID not in the
            // list makes IndexOf return -1, which clears the selection, and later reads then
            // throw.
            get { return FRangeIDList[cbbRange.SelectedIndex]; }
            set { cbbRange.SelectedIndex = FRangeIDList.IndexOf(value); }
        }

        /// <summary>
        /// 回显量程
        /// </summary>
        public int RangeTwo
        {
            // Behaves like Range, but for the echo range combo and its own ID list.
            get { return FRangeTwoIDList[cbbRangeTwo.SelectedIndex]; }
            set { cbbRangeTwo.SelectedIndex = FRangeTwoIDList.IndexOf(value); }
        }

        #endregion ' 内部字段、方法、属性 '


        #region ' 自动产生的代码 '

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                // Disposes the container that holds the designer-created components.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Places the controls in a column at fixed y positions. The Rest layout in MF reuses these
        /// positions.
        /// </summary>
        private void InitializeComponent()
        {
            edtSetVal = new DevExpress.XtraEditors.TextEdit();
            lblSetVal = new Label();
            edtRate2Val = new DevExpress.XtraEditors.TextEdit();
            lblRate2Val = new Label();
            edtRate1Val = new DevExpress.XtraEditors.TextEdit();
            lblRate1Val = new Label();
            edtOnTime = new DevExpress.XtraEditors.TextEdit();
            lblOnTime = new Label();
            lblRange = new Label();
            cbbRange = new DevExpress.XtraEditors.ComboBoxEdit();
            lblRangeTwo = new Label();
            cbbRangeTwo = new DevExpress.XtraEditors.ComboBoxEdit();
            ((System.ComponentModel.ISupportInitialize)(edtSetVal.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(edtRate2Val.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(edtRate1Val.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(edtOnTime.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbbRange.Properties)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(cbbRangeTwo.Properties)).BeginInit();
            SuspendLayout();
            // 
            // edtSetVal
            // 
            edtSetVal.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            edtSetVal.EditValue = "0";
            edtSetVal.Location = new System.Drawing.Point(9, 67);
            edtSetVal.Margin = new System.Windows.Forms.Padding(2);
            edtSetVal.Name = "edtSetVal";
            edtSetVal.Size = new System.Drawing.Size(308, 20);
            edtSetVal.TabIndex = 3;
            // 
            // lblSetVal
            // 
            lblSetVal.AutoSize = true;
            lblSetVal.Location = new System.Drawing.Point(9, 51);
            lblSetVal.Name = "lblSetVal";
            lblSetVal.Size = new System.Drawing.Size(43, 14);
            lblSetVal.TabIndex = 2;
            lblSetVal.Text = "设定值";
            // 
            // edtRate2Val
            // 
            edtRate2Val.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            edtRate2Val.EditValue = "0";
            edtRate2Val.Location = new System.Drawing.Point(9, 156);
            edtRate2Val.Margin = new System.Windows.Forms.Padding(2);
            edtRate2Val.Name = "edtRate2Val";
            edtRate2Val.Size = new System.Drawing.Size(308, 20);
            edtRate2Val.TabIndex = 7;
            // 
            // lblRate2Val
            // 
            lblRate2Val.AutoSize = true;
            lblRate2Val.Location = new System.Drawing.Point(9, 140);
            lblRate2Val.Name = "lblRate2Val";
            lblRate2Val.Size = new System.Drawing.Size(55, 14);
            lblRate2Val.TabIndex = 6;
            lblRate2Val.Text = "下降斜率";
            // 
            // edtRate1Val
            // 
            edtRate1Val.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            edtRate1Val.EditValue = "0";
            edtRate1Val.Location = new System.Drawing.Point(9, 112);
            edtRate1Val.Margin = new System.Windows.Forms.Padding(2);
            edtRate1Val.Name = "edtRate1Val";
            edtRate1Val.Size = new System.Drawing.Size(308, 20);
            edtRate1Val.TabIndex = 5;
            // 
            // lblRate1Val
            // 
            lblRate1Val.AutoSize = true;
            lblRate1Val.Location = new System.Drawing.Point(9, 95);
            lblRate1Val.Name = "lblRate1Val";
            lblRate1Val.Size = new System.Drawing.Size(55, 14);
            lblRate1Val.TabIndex = 4;
            lblRate1Val.Text = "上升斜率";
            // 
            // edtOnTime
            // 
            edtOnTime.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            edtOnTime.EditValue = "0";
            edtOnTime.Location = new System.Drawing.Point(9, 200);
            edtOnTime.Margin = new System.Windows.Forms.Padding(2);
            edtOnTime.Name = "edtOnTime";
            edtOnTime.Size = new System.Drawing.Size(308, 20);
            edtOnTime.TabIndex = 9;
            // 
            // lblOnTime
            // 
            lblOnTime.AutoSize = true;
            lblOnTime.Location = new System.Drawing.Point(9, 184);
            lblOnTime.Name = "lblOnTime";
            lblOnTime.Size = new System.Drawing.Size(55, 14);
            lblOnTime.TabIndex = 8;
            lblOnTime.Text = "单步延时";
            // 
            // lblRange
            // 
            lblRange.AutoSize = true;
            lblRange.Location = new System.Drawing.Point(9, 7);
            lblRange.Name = "lblRange";
            lblRange.Size = new System.Drawing.Size(55, 14);
            lblRange.TabIndex = 0;
            lblRange.Text = "设定量程";
            // 
            // cbbRange
            // 
            cbbRange.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            cbbRange.Location = new System.Drawing.Point(9, 24);
            cbbRange.Name = "cbbRange";
            cbbRange.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cbbRange.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cbbRange.Size = new System.Drawing.Size(308, 20);
            cbbRange.TabIndex = 1;
            // 
            // lblRangeTwo
            // 
            lblRangeTwo.AutoSize = true;
            lblRangeTwo.Location = new System.Drawing.Point(9, 230);
            lblRangeTwo.Name = "lblRangeTwo";
            lblRangeTwo.Size = new System.Drawing.Size(55, 14);
            lblRangeTwo.TabIndex = 10;
            lblRangeTwo.Text = "回显量程";
            // 
            // cbbRangeTwo
            // 
            cbbRangeTwo.Anchor = ((AnchorStyles)((AnchorStyles.Top | AnchorStyles.Left) | AnchorStyles.Right));
            cbbRangeTwo.Location = new System.Drawing.Point(9, 247);
            cbbRangeTwo.Name = "cbbRangeTwo";
            cbbRangeTwo.Properties.Buttons.AddRange(new DevExpress.XtraEditors.Controls.EditorButton[] { new DevExpress.XtraEditors.Controls.EditorButton(DevExpress.XtraEditors.Controls.ButtonPredefines.Combo) });
            cbbRangeTwo.Properties.TextEditStyle = DevExpress.XtraEditors.Controls.TextEditStyles.DisableTextEditor;
            cbbRangeTwo.Size = new System.Drawing.Size(308, 20);
            cbbRangeTwo.TabIndex = 11;
            // 
            // FramePnlSEQItem
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 14F);
            AutoScaleMode = AutoScaleMode.None;
            Controls.Add(lblRangeTwo);
            Controls.Add(cbbRangeTwo);
            Controls.Add(lblRange);
            Controls.Add(cbbRange);
            Controls.Add(edtOnTime);
            Controls.Add(lblOnTime);
            Controls.Add(edtSetVal);
            Controls.Add(lblSetVal);
            Controls.Add(edtRate2Val);
            Controls.Add(lblRate2Val);
            Controls.Add(edtRate1Val);
            Controls.Add(lblRate1Val);
            Font = new System.Drawing.Font("Tahoma", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(134)));
            Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            Name = "FramePnlSEQItem";
            Size = new System.Drawing.Size(327, 554);
            ((System.ComponentModel.ISupportInitialize)(edtSetVal.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(edtRate2Val.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(edtRate1Val.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(edtOnTime.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cbbRange.Properties)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(cbbRangeTwo.Properties)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
