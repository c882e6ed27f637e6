/*
 * Edits one check step's upper and lower limits and its failure action: two text editors hold the
 * limits as text, parsed to double on each read, and a combo box offers two failure actions whose
 * index is exposed as ChkErrDo.
 */
using System;
using System.Windows.Forms;
using CPub;
using FenveDor;


namespace N6140.UIHost.SEQ
{ 
    partial class FramePnlSEQChkItem : System.Windows.Forms.UserControl
    { 
        private TPubLabelHint FLabelHint;
        public FramePnlSEQChkItem()
        {
            InitializeComponent();
            // Created after InitializeComponent so the child controls exist when this control is
            // handed to the helper; GetLabelHint queries the same instance.
            FLabelHint = new TPubLabelHint();
            FLabelHint.PutLabelHint(this);

            // Only entries 0 and 1 of the shared text array are listed, so ChkErrDo is 0 or 1,
            // defaulting to 0.
            cbbChkErrDo.Properties.Items.Clear();
            cbbChkErrDo.Properties.Items.Add(TSEQStepItem.CAFCheckErrDoStr[0]);
            cbbChkErrDo.Properties.Items.Add(TSEQStepItem.CAFCheckErrDoStr[1]);
            cbbChkErrDo.SelectedIndex = 0;
        }

        protected String GetLabelHint(System.Windows.Forms.Control ACtrl)
        {
            return FLabelHint.GetLabelHint(ACtrl);
        }

        public void InitShow()
        {
        }

        public void PutValueDW(string AValue)
        {
            // The unit is wrapped in parentheses, e.g. "V" becomes "(V)", before
            // PutReplaceDWCaption puts it into each limit label's caption.
            lblCheckMax.Text = PubTypes.PutReplaceDWCaption(lblCheckMax.Text, "(" + AValue + ")");
            lblCheckMin.Text = PubTypes.PutReplaceDWCaption(lblCheckMin.Text, "(" + AValue + ")");
        }

        public TSEQ_CheckLB MF { get; set; }
        public double SetMax
        {
            // -99 is passed to StrToFloatDef as the default value for text in the editor that is
            // not a number.
            get { return PublicSys.StrToFloatDef(edtCheckMax.Text, -99); }
            set { edtCheckMax.Text = value.ToString();}
        }
        public double SetMin
        {
            get { return PublicSys.StrToFloatDef(edtCheckMin.Text, -99); }
            set { edtCheckMin.Text = value.ToString();}
        }
        public int ChkErrDo
        {
            get { return cbbChkErrDo.SelectedIndex; }
            set { cbbChkErrDo.SelectedIndex = value;}
        }
    }
}
