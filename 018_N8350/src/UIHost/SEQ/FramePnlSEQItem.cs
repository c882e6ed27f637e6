/*
 * A panel whose four text editors are exposed as double properties, with the two rate fields shown
 * or hidden together through VisibleRate. The constructor creates the controls, applies language
 * text and label hints, then rewrites the on-time caption with "([TS])". PutValueDW and PutRateDW
 * later rewrite the set-value caption and both rate captions the same way, with a value in
 * parentheses. Reading a rate while VisibleRate is false returns 0 whatever the editor holds, but
 * writing a rate still updates the hidden editor.
 */
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList.Nodes;
using FenveDor;

namespace N8350.UIHost.SEQ {
    public partial class FramePnlSEQItem : UserControl {

        /// <summary>
        /// 标签属性提示
        /// </summary>
        private CPub.TPubLabelHint FLabelHint;
        /// <summary>
        /// Starts false, so both rate getters return 0 until VisibleRate is set true.
        /// </summary>
        private bool FVisibleRate;

        public FramePnlSEQItem() {
            InitializeComponent();
            // 用控件的名称和tag自动设置语言内容
            G_AppGlobal.Lang.ReadForm(this, "", false);
            FLabelHint = new CPub.TPubLabelHint();
            FLabelHint.PutLabelHint(this);
            // Runs after ReadForm, so the replacement is applied to the caption text that ReadForm
            // has set.
            lblOnTime.Text = PubTypes.PutReplaceDWCaption(lblOnTime.Text, "([TS])");
            
        }

        protected string GetLabelHint(Control ACtrl) {
            return FLabelHint.GetLabelHint(ACtrl);
        }

        public void InitShow() {

        }
        
        public void PutValueDW(string AValue) {
            lblSetVal.Text = PubTypes.PutReplaceDWCaption(lblSetVal.Text, "(" + AValue + ")");
        }

        public void PutRateDW(string AValue) {
            lblRate1Val.Text = PubTypes.PutReplaceDWCaption(lblRate1Val.Text, "(" + AValue + ")");
            lblRate2Val.Text = PubTypes.PutReplaceDWCaption(lblRate2Val.Text, "(" + AValue + ")");
        }

        public TSEQ_MF MF { get; set; }

        public double SetOnTime {
            get { return PublicSys.StrToFloatDef(edtOnTime.Text, -99); }
            set { edtOnTime.Text = value.ToString(); }
        }

        public double SetRate1 {
            // Example: with VisibleRate false and "5" in the editor, this yields 0. With
            // VisibleRate true, "5" gives 5, and unreadable text falls back to -99.
            get { return VisibleRate ? PublicSys.StrToFloatDef(edtRate1Val.Text, -99) : 0; }
            set { edtRate1Val.Text = value.ToString(); }
        }

        public double SetRate2 {
            get { return VisibleRate ? PublicSys.StrToFloatDef(edtRate2Val.Text, -99) : 0; }
            set { edtRate2Val.Text = value.ToString(); }
        }

        public double SetValue {
            get { return PublicSys.StrToFloatDef(edtSetVal.Text, -99); }
            set { edtSetVal.Text = value.ToString(); }
        }

        public bool VisibleRate {
            get { return FVisibleRate; }
            set {
                FVisibleRate = value;
                lblRate1Val.Visible = FVisibleRate;
                edtRate1Val.Visible = FVisibleRate;
                lblRate2Val.Visible = FVisibleRate;
                edtRate2Val.Visible = FVisibleRate;
            }
        }
    }
}
