/*
 * A panel with two text editors, read and written as doubles through SetMax and SetMin. The
 * constructor builds the controls, then applies language text and label hints to them. PutValueDW
 * rewrites both label captions with the given value wrapped in parentheses.
 */
using System.Windows.Forms;
using FenveDor;

namespace N8350.UIHost.SEQ {
    internal partial class FramePnlSEQChkItem : UserControl {

        /// <summary>
        /// 标签属性提示
        /// </summary>
        private CPub.TPubLabelHint FLabelHint;

        public FramePnlSEQChkItem() {
            InitializeComponent();
            // 用控件的名称和tag自动设置语言内容
            G_AppGlobal.Lang.ReadForm(this, "", false);
            FLabelHint = new CPub.TPubLabelHint();
            FLabelHint.PutLabelHint(this);
        }

        protected string GetLabelHint(Control ACtrl) {
            return FLabelHint.GetLabelHint(ACtrl);
        }

        public void InitShow() {
        }
        
        public void PutValueDW(string AValue) {
            lblCheckMax.Text = PubTypes.PutReplaceDWCaption(lblCheckMax.Text, "(" + AValue + ")");
            lblCheckMin.Text = PubTypes.PutReplaceDWCaption(lblCheckMin.Text, "(" + AValue + ")");
        }

        public TSEQ_CheckLB MF { get; set; }

        public double SetMax {
            // -99 is passed to StrToFloatDef as the fallback value for editor text that cannot be
            // read as a number.
            get { return PublicSys.StrToFloatDef(edtCheckMax.Text, -99); }
            set { edtCheckMax.Text = value.ToString(); }
        }

        public double SetMin {
            get { return PublicSys.StrToFloatDef(edtCheckMin.Text, -99); }
            set { edtCheckMin.Text = value.ToString(); }
        }
    }
}
