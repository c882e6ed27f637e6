/*
 * Snapshots the name and text of every leaf Label or LabelControl under a control tree, so a
 * label's text at snapshot time can be looked up by name later, even after the label itself has
 * changed.
 */
using System.Windows.Forms;
using System.Collections.Generic; 

namespace CPub
{
    public class TPubLabelHint
    {
         private struct TLabelHint
        {
            public string CtrlName;
            public string Hint;
        }
        private List<TLabelHint> FLabelHintList;
        public TPubLabelHint()
        {
             FLabelHintList = new List<TLabelHint>();

        }

        private void LoadLabelHint(Control ACtrl)
        {
             // Only controls with no children are examined, so a label that contains child
             // controls is searched through but not recorded.
             if (ACtrl.Controls.Count == 0)
            {
                if (ACtrl is Label)
                {
                    TLabelHint tmpItem = new TLabelHint();
                    tmpItem.CtrlName = (ACtrl as Label).Name;
                    tmpItem.Hint = (ACtrl as Label).Text;
                    FLabelHintList.Add(tmpItem);
                }
                else if (ACtrl is DevExpress.XtraEditors.LabelControl)
                {
                    TLabelHint tmpItem = new TLabelHint();
                    tmpItem.CtrlName =  (ACtrl as DevExpress.XtraEditors.LabelControl).Name;
                    tmpItem.Hint = (ACtrl as DevExpress.XtraEditors.LabelControl).Text;
                    FLabelHintList.Add(tmpItem);
                }
                return;
            }

            for(int i =0; i< ACtrl.Controls.Count;i++)
            {
                LoadLabelHint(ACtrl.Controls[i]);
            }
        }

        public void PutLabelHint(Control ACtrl)
        {
            // Clearing first makes each call replace the snapshot rather than add duplicate
            // entries.
            FLabelHintList.Clear();
            LoadLabelHint(ACtrl);
        }

        public string GetLabelHint(Control ACtrl)
        {
            string tmpRes = "" ;
            for (int i = 0; i < FLabelHintList.Count; i++)
            {
                // Matching is by name only and the first entry wins; a name that is not found
                // returns an empty string.
                if(ACtrl.Name == FLabelHintList[i].CtrlName)
                {
                    tmpRes = FLabelHintList[i].Hint;
                    break;
                }
            }
            return tmpRes;
        }
    }
}
