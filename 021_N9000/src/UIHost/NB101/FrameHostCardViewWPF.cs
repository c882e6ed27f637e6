/*
 * A WinForms user control that hosts a WPF card view (FrameRoomHost) inside an ElementHost and
 * shows one card per channel page. InitList sizes the card set and writes titles and unit labels.
 * RefrashList then writes live values, state colour, result texts, on-time and the recording flag
 * for every card. FVDTIndex picks what the third value column shows, and PutVDT changes it and
 * re-runs both passes. A card click raises OnMySelectedItem with the channel at the core's
 * ItemIndex, and a popup request shows the menu given to SetPopMenus.
 */
using CPub;
using SymeRel.RoomStatus;
using FenveDor;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.Integration;
using N9000.Host;

namespace N9000.UIHost.NB101
{
    internal class FrameHostCardViewWPF : UserControl
    {

        FrameRoomHost FCore;
        private ContextMenuStrip FPM;
        private TChlPageList FChlList;
        /// <summary>
        /// Selects the third column's content: 1, 2 and 3 pick their own branches, and 0 (the
        /// default) or any other value falls to the GetDWP/DTPValue branch.
        /// </summary>
        private int FVDTIndex;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl pnlWork;
        private System.Windows.Forms.Integration.ElementHost elementHost1;

        public event EventPubLVSelectedItem OnMySelectedItem;

        public FrameHostCardViewWPF()
        {
            InitializeComponent();

            // Created after InitializeComponent because elementHost1 exists only from then on, and
            // the designer code leaves its Child null.
            FCore = new FrameRoomHost();
            elementHost1.Child = FCore;

            FCore.OnItemClick += new EventHandler(EvtDTItemClick);
            FCore.OnItemPopupMenu += new EventHandler(EvtDTPopupMenu);

        }

        private void EvtDTItemClick(object sender, EventArgs e)
        {
            if (OnMySelectedItem != null )
            {
                // FChlList is assigned only in InitList, so a click before InitList has run fails
                // here.
                TCustomChlPage obj = FChlList[FCore.ItemIndex];
                OnMySelectedItem(this, new PubLVSelectedItemArgs(obj));
            }

        }

        private void EvtDTPopupMenu(object sender, EventArgs e)
        {
            // The menu opens at the screen cursor position; nothing happens until SetPopMenus has
            // supplied one.
            if (FPM != null) { FPM.Show(Cursor.Position); }

        }

        public void SetPopMenus(ContextMenuStrip AObj)
        {
            FPM = AObj;
        }

        public void InitList(TChlPageList AList)
        {
            FChlList = AList;
            // The item count is set before any per-item Put call, so indices 0 to Count-1 are
            // valid in the loop below.
            FCore.PutItemCount(AList.Count);
            string sAcDc;
            // The head of column 2 stays blank in mode 1 and in the default branch; only modes 2
            // and 3 label it.
            string sAcDcHz = "";
            if (FVDTIndex == 1)
            {
                sAcDc = G_AppGlobal.GetDWAh(false);
            }
            else if (FVDTIndex == 2)
            {
                sAcDcHz = "DVM";
                sAcDc = G_AppGlobal.GetDWV(false);
            }
            else if (FVDTIndex == 3)
            {
                sAcDcHz = "AC+DC";
                sAcDc = "Vrms";
            }
            else
            {
                sAcDc = G_AppGlobal.GetDWP(false);
            }
            for (int I = 0; I < AList.Count; I++)
            {
                TCustomChlPage chl = (TCustomChlPage)AList[I];
                FCore.PutItemTitle(I, GetChlCaption(chl));
                // Columns 0 and 1 always use the GetDWV and GetDWA units; only column 2 changes
                // with FVDTIndex.
                FCore.PutItemValueDW(I, 0, G_AppGlobal.GetDWV(false));
                FCore.PutItemValueDW(I, 1, G_AppGlobal.GetDWA(false));
                FCore.PutItemValueHead(I, 2, sAcDcHz);
                FCore.PutItemValueDW(I, 2, sAcDc);
            }
            // Selection is reset to the first card on every InitList, including calls from PutVDT.
            FCore.ItemIndex = 0;
        }

        private string GetChlCaption(TCustomChlPage AChl)
        {
            string sResult;
            if (VisibleColumnPortName)
            {
                // For example, a caption "X" on port "P" gives "X(P)".
                sResult = string.Format("{0}({1})", AChl.DevID.GetCaption(), AChl.GetPortName());
            }
            else
            {
                sResult = AChl.DevID.GetCaption();
            }
            return sResult;
        }

        public void RefrashList()
        {
            if (FCore == null) { return; }

            // EndUpdate sits in finally, so the core leaves update mode even if reading one
            // channel throws.
            FCore.BeginUpdate();
            try
            {
                TChlPageNB101[] Lst = FChlList.ToArrayNB101();
                for (int I = 0; I < Lst.Length; I++)
                {
                    _RefrashList(I, Lst[I]);
                }
            }
            finally
            {
                FCore.EndUpdate();
            }

        }

        private void _RefrashList(int AIndex, TChlPageNB101 AChl)
        {
            FCore.PutItemTitle(AIndex, GetChlCaption(AChl));
            FCore.PutItemValue(AIndex, 0, AChl.DTVValue(false));
            FCore.PutItemValue(AIndex, 1, AChl.DTAValue(false));
            string sValue;
            // Uses the same FVDTIndex mapping as InitList, so the value matches the unit label
            // already written.
            if (FVDTIndex == 1)
            {
                sValue = AChl.DTAhValue(false);
            }
            else if (FVDTIndex == 2)
            {
                sValue = AChl.DTDVMValue(false);
            }
            else if (FVDTIndex == 3)
            {
                sValue = AChl.DTACDC(false);
            }
            else
            {
                sValue = AChl.DTPValue(false);
            }
            FCore.PutItemValue(AIndex, 2, sValue);
            FCore.PutItemMF(AIndex, AChl.DTModeFunc());
            FCore.PutItemDevState(AIndex, AChl.DTDevState());
            string sCaption, sValue2;
            // Result slots 0 to 5 are filled in order, each from the caption and value pair that
            // DTRet returns.
            int I = 0;
           AChl.DTRet(I, out sCaption, out sValue2); FCore.PutItemZHRetText(AIndex, I, sCaption, sValue2); I++;
            AChl.DTRet(I, out sCaption, out sValue2); FCore.PutItemZHRetText(AIndex, I, sCaption, sValue2); I++;
            AChl.DTRet(I, out sCaption, out sValue2); FCore.PutItemZHRetText(AIndex, I, sCaption, sValue2); I++;
            AChl.DTRet(I, out sCaption, out sValue2); FCore.PutItemZHRetText(AIndex, I, sCaption, sValue2); I++;
            AChl.DTRet(I, out sCaption, out sValue2); FCore.PutItemZHRetText(AIndex, I, sCaption, sValue2); I++;
            AChl.DTRet(I, out sCaption, out sValue2); FCore.PutItemZHRetText(AIndex, I, sCaption, sValue2); I++;
            // Warning overrides On: a channel that is both on and warning gets colour 2, and one
            // that is neither gets 0.
            int iColor = 0;
            if (AChl.IsON) { iColor = 1; }
            if (AChl.IsWarning) { iColor = 2; }
            FCore.PutItemZTColor(AIndex, iColor);
            // The TX error field is shown only in the warning colour, with TXErrObj.ShowWaitTime
            // as its text; otherwise it is hidden.
            if (iColor == 2)
            {
                FCore.PutItemVisibleTXErr(AIndex, 1);
                FCore.PutItemTXErr(AIndex, AChl.TXErrObj.ShowWaitTime());
            }
            else
            {
                FCore.PutItemVisibleTXErr(AIndex, 0);
            }

            if (VisibleOnTime)
            {
                sCaption = AChl.DTOnTime();
            }
            else
            {
                // With VisibleOnTime off, the on-time text is blanked, not left as it was.
                sCaption = "";
            }
            FCore.PutItemOnTime(AIndex, sCaption);
            bool bImg = AChl.RecordDAT.IsRun;
            FCore.PutItemImgSave(AIndex, PublicSys.MyBoolToInt(bImg));

        }

        public bool VisibleOnTime { get; set; }
        public bool VisibleColumnPortName { get; set; }
        /// <summary>
        /// Reuses FChlList, so InitList must have been called first; the unit labels are rewritten
        /// and selection returns to 0 before values refresh.
        /// </summary>
        public void PutVDT(int AIndex)
        {
            FVDTIndex = AIndex;
            InitList(FChlList);
            RefrashList();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout: pnlWork fills the control and elementHost1 fills pnlWork.
        /// </summary>
        private void InitializeComponent()
        {
            this.pnlWork = new DevExpress.XtraEditors.PanelControl();
            this.elementHost1 = new System.Windows.Forms.Integration.ElementHost();
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).BeginInit();
            this.pnlWork.SuspendLayout();
            this.SuspendLayout();
            // 
            // pnlWork
            // 
            this.pnlWork.Controls.Add(this.elementHost1);
            this.pnlWork.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pnlWork.Location = new System.Drawing.Point(0, 0);
            this.pnlWork.Name = "pnlWork";
            this.pnlWork.Size = new System.Drawing.Size(1306, 742);
            this.pnlWork.TabIndex = 1;
            // 
            // elementHost1
            // 
            this.elementHost1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.elementHost1.Location = new System.Drawing.Point(2, 2);
            this.elementHost1.Name = "elementHost1";
            this.elementHost1.Size = new System.Drawing.Size(1302, 738);
            this.elementHost1.TabIndex = 1;
            this.elementHost1.Text = "elementHost1";
            this.elementHost1.Child = null;
            // 
            // FrameHostCardViewWPF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.pnlWork);
            this.Name = "FrameHostCardViewWPF";
            this.Size = new System.Drawing.Size(1306, 742);
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
