/*
 * Shows each channel of a TChlPageList as one card in a hosted WPF view. InitList binds the list,
 * sets the card count and writes titles and units; it must come first, because RefrashList walks
 * the same list and pushes readings, mode, state, status colour, error time, on-time and record
 * flag for every card. A card click maps the view's ItemIndex back into that list and raises
 * OnMySelectedItem with the channel. A right-click shows the menu given to SetPopMenus at the
 * cursor.
 */
using System;
using System.Windows.Forms;
using CPub;
using FenveDor;
using N8330.Host;

namespace N8330.UIHost
{
    /// <summary>
    /// 卡片视图：WPF 的 FrameRoomHost 放在 elementHost1 中，点击与右键事件转给 WinForms 一侧
    /// （与 013/015 的 FrameHostCardViewWPF、020 的 FrameDTHost.WPF 同一做法）。
    /// </summary>
    internal class FrameHostCardViewWPF : UserControl
    {
        /// <summary>
        /// The WPF card view, created in the constructor and set as elementHost1's child; it holds
        /// whatever InitList and _RefrashList last wrote.
        /// </summary>
        private SymeRel.RoomStatus.FrameRoomHost FCore;
        private ContextMenuStrip FPM;
        private TChlPageList FChlList;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl pnlWork;
        private System.Windows.Forms.Integration.ElementHost elementHost1;

        /// <summary>
        /// Raised only on a card click, and only when a handler is attached; the args carry the
        /// clicked channel.
        /// </summary>
        public event EventPubLVSelectedItem OnMySelectedItem;

        public FrameHostCardViewWPF()
        {
            // InitializeComponent must run first so that elementHost1 exists before the view is
            // made its child.
            InitializeComponent();
            FCore = new SymeRel.RoomStatus.FrameRoomHost();
            this.elementHost1.Child = FCore;
            FCore.OnItemClick += EvtDTItemClick;
            FCore.OnItemPopupMenu += EvtDTPopupMenu;
        }

        public void Free()
        {
        }

        //卡片单击
        private void EvtDTItemClick(object sender, EventArgs e)
        {
            if (OnMySelectedItem != null)
            {
                // ItemIndex indexes FChlList, so InitList must have set the list before a click.
                TChlPage AChl = FChlList[FCore.ItemIndex];
                OnMySelectedItem(this, new PubLVSelectedItemArgs(AChl));
            }
        }

        //卡片右键弹出菜单
        private void EvtDTPopupMenu(object sender, EventArgs e)
        {
            // If no menu has been set, a right-click does nothing.
            if (FPM != null) FPM.Show(Cursor.Position);
        }

        //设置弹出菜单
        public void SetPopMenus(ContextMenuStrip AObj)
        {
            FPM = AObj;
        }

        //初始化界面显示
        public void InitList(TChlPageList AList)
        {
            FChlList = AList;
            // UseLimit follows the same global flag that later adds the DTChkPDA text and the NG
            // colouring in _RefrashList.
            FCore.UseLimit = G_AppGlobal.IsBRIVALIOCode;
            // The card count is set before any per-item call, so indexes 0..Count-1 exist.
            FCore.PutItemCount(AList.Count);
            for (int i = 0; i < AList.Count; i++)
            {
                FCore.PutItemTitle(i, AList[i].DevID.GetCaption());
                // Value columns 0, 1 and 2 get the GetDWV, GetDWA and GetDWP units here and the
                // DTVValue, DTAValue and DTPValue readings in _RefrashList, so the column order
                // must match in both places.
                FCore.PutItemValueDW(i, 0, G_AppGlobal.GetDWV(false));
                FCore.PutItemValueDW(i, 1, G_AppGlobal.GetDWA(false));
                FCore.PutItemValueDW(i, 2, G_AppGlobal.GetDWP(false));
            }
            // Selects the first card once every item has been written.
            FCore.ItemIndex = 0;
        }

        //刷新界面显示
        public void RefrashList()
        {
            if (FCore == null) return;
            // BeginUpdate and EndUpdate bracket all the per-card writes, and the finally keeps
            // them paired even if a channel read throws.
            FCore.BeginUpdate();
            try
            {
                for (int i = 0; i < FChlList.Count; i++)
                {
                    _RefrashList(i, FChlList[i]);
                }
            }
            finally
            {
                FCore.EndUpdate();
            }
        }

        /// <summary>
        /// Writes one card, index AIndex, from the channel's current values; RefrashList calls it
        /// once for each list position.
        /// </summary>
        private void _RefrashList(int AIndex, TChlPage AChl)
        {
            FCore.PutItemTitle(AIndex, AChl.DevID.GetCaption());
            FCore.PutItemValue(AIndex, 0, AChl.DTVValue(false));
            FCore.PutItemValue(AIndex, 1, AChl.DTAValue(false));
            FCore.PutItemValue(AIndex, 2, AChl.DTPValue(false));
            FCore.PutItemMF(AIndex, AChl.DTModeFunc());
            FCore.PutItemDevState(AIndex, AChl.DTDevState());
            if (G_AppGlobal.IsBRIVALIOCode)
            {
                FCore.PutItemZHRetText(AIndex, 100, "", AChl.DTChkPDA());
            }

            // 0 off, 1 on, 2 warning; a warning overrides on.
            int nZTIndex = 0;
            if (AChl.IsON) nZTIndex = 1;
            if (AChl.IsWarning) nZTIndex = 2;
            // Example: a channel that is on and also warning sets 1 and then 2, so the card gets
            // colour 2 and the error time is shown.
            FCore.PutItemZTColor(AIndex, nZTIndex);
            if (nZTIndex == 2)
            {
                FCore.PutItemVisibleTXErr(AIndex, 1);
                FCore.PutItemTXErr(AIndex, AChl.TXErrObj.ShowWaitTime());
            }
            else
            {
                FCore.PutItemVisibleTXErr(AIndex, 0);
            }
            // An NG channel without a warning gets the warning colour but no error time.
            if (G_AppGlobal.IsBRIVALIOCode && nZTIndex != 2 && AChl.IsNG)
            {
                FCore.PutItemZTColor(AIndex, 2);
            }

            FCore.PutItemOnTime(AIndex, AChl.DTOnTime());
            // MyBoolToInt turns whether RecordDAT is running into the integer flag the view takes.
            FCore.PutItemImgSave(AIndex, PublicSys.MyBoolToInt(AChl.RecordDAT.IsRun));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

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
