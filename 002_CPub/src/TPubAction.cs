/*
 * Pairs a button with a menu item so that setting Visible on the pair updates both, skipping
 * whichever is null. TPubActionList creates these pairs and finds them again by button.
 */
using System.Collections.Generic;
using System.Windows.Forms;

namespace CPub {
    public class TPubAction {
        public Control Btn { get; set; }
        private bool FVisible;
        public ToolStripMenuItem Menu { get; set; }
        public bool Visible {
            get { return FVisible; }
            set {
                FVisible = value;
                if (Btn != null) {
                    Btn.Visible = value;
                }
                if (Menu != null) {
                    Menu.Visible = value;
                }
            }
        }
        public int TagID { get; set; }
        public string Category { get; set; } = "";
    }

    public class TPubActionList : List<TPubAction> {

        public TPubAction AddItem(Control ABtn, ToolStripMenuItem AMenu, bool AVisible = true) {
            TPubAction Result = new TPubAction();
            Result.Btn = ABtn;
            Result.Menu = AMenu;
            // Visible is set after Btn and Menu so the initial state reaches both controls.
            Result.Visible = AVisible;
            this.Add(Result);
            return Result;
        }

        public void PutVisibleBtnFunc(Control ABtn, bool AValue) {
            TPubAction LItem = FindItem(ABtn);
            if (LItem != null) {
                LItem.Visible = AValue;
            }
        }

        /// <summary>
        /// Linear search by reference. With duplicate buttons only the first match is returned, so
        /// PutVisibleBtnFunc changes only that one; an unknown button returns null.
        /// </summary>
        public TPubAction FindItem(Control ABtn) {
            TPubAction Result = null;
            for (int i = 0; i < this.Count; i++) {
                if (this[i].Btn == ABtn) {
                    Result = this[i];
                    break;
                }
            }
            return Result;
        }
    }


}
