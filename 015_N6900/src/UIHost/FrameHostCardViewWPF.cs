/*
 * A WinForms user control that shows channel pages as cards in a WPF card view, hosted through an
 * ElementHost. InitList stores the channel list and builds one card per entry, and RefrashList
 * then rewrites every card from that same list. The card index is the list index, so a click reads
 * FCore.ItemIndex to find the channel and raises OnMySelectedItem. A right-click shows whatever
 * menu SetPopMenus supplied.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CPub;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Columns;
using N6900.Host;
using FenveDor;

namespace N6900.UIHost
{
    class FrameHostCardViewWPF : UserControl
    {
        /// <summary>
        /// Card view created in the constructor and set as the ElementHost child; every display
        /// write goes through it.
        /// </summary>
        private SymeRel.RoomStatus.FrameRoomHost FCore;

        private ContextMenuStrip FPM;
        /// <summary>
        /// Set by InitList; card i shows FChlList[i], and both refresh and click handling index
        /// into it.
        /// </summary>
        private TChlPageList FChlList;


        private System.ComponentModel.IContainer components;
        private PanelControl pnlWork;
        private System.Windows.Forms.Integration.ElementHost elementHost1;

        public event EventPubLVSelectedItem OnMySelectedItem;

        public FrameHostCardViewWPF()
        {
            InitializeComponent();

            FCore = new SymeRel.RoomStatus.FrameRoomHost();
            this.elementHost1.Child = this.FCore;

            // Handlers are attached after the view is created, so clicks and right-clicks from any
            // card reach this control.
            FCore.OnItemClick += this.EvtDTItemClick;
            FCore.OnItemPopupMenu += this.EvtDTPopupMenu;
        }

        public void Free()
        {

        }

  

        //首页双击
        private void EvtDTItemClick(object sender, EventArgs e)
        {
            // The channel is looked up only when a listener exists, using the card view's current
            // item index as the list position.
            if (OnMySelectedItem != null)
            {
                TChlPage AChl = FChlList[FCore.ItemIndex];
                OnMySelectedItem(this, new PubLVSelectedItemArgs(AChl));
            }
        }

        //卡片右键弹出菜单
        private void EvtDTPopupMenu(object sender, EventArgs e)
        {
            // With no menu set, a right-click does nothing; the menu opens at the screen cursor
            // position.
            if (FPM != null)
            {
                FPM.Show(Cursor.Position);
            }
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
            // The card count is sent before any per-index call, so writes target indexes 0 to
            // Count-1.
            FCore.PutItemCount(AList.Count);
            // The three strings are fetched once and written to slots 0, 1 and 2 of every card,
            // the same slots that _RefrashList later fills with values.
            string ADT1 = G_AppGlobal.GetDWV(false);
            string ADT2 = G_AppGlobal.GetDWA(false);    
            string ADT3 = G_AppGlobal.GetDWP(false);

            for (int i = 0; i < AList.Count; i++)
            {
                TChlPage AChl = AList[i];

                FCore.PutItemTitle(i, AChl.DevID.GetCaption());
                FCore.PutItemValueDW(i, 0, ADT1);
                FCore.PutItemValueDW(i, 1, ADT2); 
                FCore.PutItemValueDW(i, 2, ADT3); 

            }

            FCore.ItemIndex = 0;//显示第一个控制窗口
        }

        //刷新界面显示
        public void RefrashList()
        {
            if (FCore == null) return;

            // The finally block makes sure EndUpdate runs even if refreshing one card throws.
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
        /// Writes one card's complete state from its channel: title, three values, mode, device
        /// state, result rows, status colour, error text, on-time and save icon.
        /// </summary>
        private void _RefrashList(int AIndex, TChlPage AChl)
        {
            FCore.PutItemTitle(AIndex, AChl.DevID.GetCaption());

            FCore.PutItemValue(AIndex, 0, AChl.DTVValue(false));
            FCore.PutItemValue(AIndex, 1, AChl.DTAValue(false));
            FCore.PutItemValue(AIndex, 2, AChl.DTPValue(false));

            FCore.PutItemMF(AIndex, AChl.DTModeFunc(false));

            FCore.PutItemDevState(AIndex, AChl.DTDevState());

            string ATitle;
            string AValis;
            // Result rows use indexes 0 to 5, each read from the channel and written to the
            // matching card slot.
            int iIndex = 0;
            AChl.DTRet(iIndex, out ATitle, out AValis);
            FCore.PutItemZHRetText(AIndex, iIndex, ATitle, AValis);

            iIndex++;
            AChl.DTRet(iIndex, out ATitle, out AValis);
            FCore.PutItemZHRetText(AIndex, iIndex, ATitle, AValis);

            iIndex++;
            AChl.DTRet(iIndex, out ATitle, out AValis);
            FCore.PutItemZHRetText(AIndex, iIndex, ATitle, AValis);

            iIndex++;
            AChl.DTRet(iIndex, out ATitle, out AValis);
            FCore.PutItemZHRetText(AIndex, iIndex, ATitle, AValis);

            iIndex++;
            AChl.DTRet(iIndex, out ATitle, out AValis);
            FCore.PutItemZHRetText(AIndex, iIndex, ATitle, AValis);

            iIndex++;  //仪器延时
            AChl.DTRet(iIndex, out ATitle, out AValis);
            FCore.PutItemZHRetText(AIndex, iIndex, ATitle, AValis);


            //告警显示 
            int color = 0;
            // Warning overrides on: with IsON and IsWarning both true, color ends as 2, and with
            // neither it stays 0.
            if (AChl.IsON) color = 1;
            if (AChl.IsWarning) color = 2;
            FCore.PutItemZTColor(AIndex, color);

            // The error text is shown only in the warning state, with the wait time; otherwise it
            // is hidden with 0.
            if (color == 2)
            {
                FCore.PutItemVisibleTXErr(AIndex, 1);
                FCore.PutItemTXErr(AIndex, AChl.TXErrObj.ShowWaitTime());

            }
            else FCore.PutItemVisibleTXErr(AIndex, 0);
                         

            FCore.PutItemOnTime(AIndex, AChl.DTOnTime());

            //图标绘制
            bool bdwda = AChl.RecordDAT.IsRun;
            // The channel's recording state is passed as an integer flag.
            FCore.PutItemImgSave(AIndex, PublicSys.MyBoolToInt(bdwda));

        }

        private void FrameHostCardViewWPF_Resize(object sender, EventArgs e)
        {

        }


        /// <summary> 
        /// 清理所有正在使用的资源。
        /// </summary>
        /// <param name="disposing">如果应释放托管资源，为 true；否则为 false。</param>
        protected override void Dispose(bool disposing)
        {
            // Only the designer container is disposed here; FCore and the menu are not released.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region 组件设计器生成的代码

        /// <summary> 
        /// 设计器支持所需的方法 - 不要
        /// 使用代码编辑器修改此方法的内容。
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
            this.Resize += new System.EventHandler(this.FrameHostCardViewWPF_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
    }
}
