/*
 * Hosts a WPF card view inside this WinForms control through an ElementHost, with one card per
 * channel. InitList must run first. It keeps the channel list, sets the card count, titles and
 * unit captions, and selects card 0. RefrashList then pushes each channel's readings, mode, state,
 * status colour, on time and save flag into its card, between BeginUpdate and EndUpdate. A card
 * click raises OnMySelectedItem with the channel at the card's index. The card's popup event shows
 * the menu given to SetPopMenus at the cursor.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows;
using System.Windows.Forms;
using CPub;
using ALSAVIA.Host;
using FenveDor;

namespace ALSAVIA.UIHost
{
	internal class FrameHostCardViewWPF : UserControl
	{
		private SymeRel.RoomStatus.FrameRoomHost FCore = null;
		private ContextMenuStrip FPM = null;
        private TChlPageList FChlList = null;

        private System.ComponentModel.IContainer components = null;
        private DevExpress.XtraEditors.PanelControl pnlWork;
        private System.Windows.Forms.Integration.ElementHost elementHost1;

        public event CPub.EventPubLVSelectedItem OnMySelectedItem;

        public FrameHostCardViewWPF()
		{
            InitializeComponent();
            // Created after InitializeComponent so that elementHost1 already exists to take it as
            // its child.
            FCore = new SymeRel.RoomStatus.FrameRoomHost();

            this.elementHost1.Child = FCore;
            FCore.OnItemClick += new EventHandler(EvtDTItemClick);
            FCore.OnItemPopupMenu += new EventHandler(EvtDTPopupMenu);
        }

		public void Free()
		{
		}

        private void EvtDTItemClick(object sender, EventArgs e)
		{ 
			if (OnMySelectedItem != null)
			{
                // The card index is used directly as a position in FChlList, so this needs
                // InitList to have run with the same list the cards were built from.
                TChlPage Chl = FChlList[FCore.ItemIndex];
                this.OnMySelectedItem(this, new PubLVSelectedItemArgs(Chl));
            }
        }

        private void EvtDTPopupMenu(object sender, EventArgs e)
		{
			// Until SetPopMenus is called, popup events do nothing.
			if (FPM != null)
            {
				FPM.Show(System.Windows.Forms.Cursor.Position);
			}
		}

		public void SetPopMenus(System.Windows.Forms.ContextMenuStrip AObj)
		{
			FPM = AObj;
		}

        public void InitList(TChlPageList AList)
        {
            FChlList = AList;
            FCore.PutItemCount(AList.Count);

            string strVDW = CPub.TAppPublic.GetVDW(false);
            string strADW = CPub.TAppPublic.GetADW(false);
            string strPDW = CPub.TAppPublic.GetPDW(false);

            for (int i = 0; i < AList.Count; i++)
            {
                TChlPage Chl = AList[i];
                FCore.PutItemTitle(i, Chl.DevID.GetCaption());

                // Value slots 0, 1 and 2 are voltage, current and power, in both the value and
                // unit calls.
                FCore.PutItemValueDW(i, 0, strVDW);
                FCore.PutItemValueDW(i, 1, strADW);
                FCore.PutItemValueDW(i, 2, strPDW);
            }

            FCore.ItemIndex = 0;
        }

        public void RefrashList()
        {
            if (FCore == null)
            {
                return;
            }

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

        private void _RefrashList(int AIndex, TChlPage AChl)
        {
            FCore.PutItemTitle(AIndex, AChl.DevID.GetCaption());
            FCore.PutItemValue(AIndex, 0, AChl.DTVValue(false));
            FCore.PutItemValue(AIndex, 1, AChl.DTAValue(false));
            FCore.PutItemValue(AIndex, 2, AChl.DTPValue(false));
            // Only the power unit is set again on each refresh. Voltage and current keep the units
            // from InitList.
            FCore.PutItemValueDW(AIndex, 2, CPub.TAppPublic.GetPDW(false));

            FCore.PutItemMF(AIndex, AChl.DTModeFunc());
            FCore.PutItemDevState(AIndex, AChl.DTDevState());

            // Warning is checked last, so it wins over on. A channel that is both on and warning
            // gets 2, an on channel gets 1, and any other gets 0.
            int iTX = 0;
            if (AChl.IsON)
            {
                iTX = 1;
            }
            if (AChl.IsWarning)
            {
                iTX = 2;
            }

            FCore.PutItemZTColor(AIndex, iTX);

            // The error wait time is shown only in the warning state and hidden otherwise.
            if (iTX == 2)
            {
                FCore.PutItemVisibleTXErr(AIndex, 1);
                FCore.PutItemTXErr(AIndex, AChl.TXErrObj.ShowWaitTime());
            }
            else
            {
                FCore.PutItemVisibleTXErr(AIndex, 0);
            }

            FCore.PutItemOnTime(AIndex, AChl.DTOnTime());
            bool bSave = AChl.RecordDAT.IsRun;
            // The save image flag is 1 while the channel's data recording runs, else 0.
            FCore.PutItemImgSave(AIndex, PublicSys.MyBoolToInt(bSave));
        }

        private void FrameHostCardViewWPF_Resize(object sender, EventArgs e)
        {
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
            this.Resize += new System.EventHandler(this.FrameHostCardViewWPF_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.pnlWork)).EndInit();
            this.pnlWork.ResumeLayout(false);
            this.ResumeLayout(false);
        }
	}
}
