/*
 * Keeps six presets, loads them from the XML file at construction and shows them on six buttons
 * whose Tag holds the preset index. The host calls InitList with the channels and PutSelectedChl
 * with a caption. A button press then sends its preset to that one channel, and does nothing when
 * the preset is disabled or no channel matched. The config button edits the presets in a dialog;
 * only when the dialog reports a change are they copied back, the file rewritten and the buttons
 * relabelled.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using CPub;
using CPubBattery.APIInstrument;
using DevExpress.XtraEditors;
using FenveDor;
using N8330.Host;

namespace N8330.UIHost
{
    /// <summary>
    /// 快捷开关面板（[Common] UserCode 20231106）：每个按钮是一组预设的电压、电流与量程
    /// （TQuickMFConfigItem），按下即以功率模式送到选中的通道并开启；预设由
    /// FormConfigQuickMFPower 编辑，保存在程序目录的 QuickMFPower.xml 中。
    /// </summary>
    internal class FrameQuickMFPower : UserControl
    {
        /// <summary>
        /// Fixes both the preset count and the button count; FList and FBtnList are built with it,
        /// so UpdateBtns can index FList by button index.
        /// </summary>
        private const int C_ItemCount = 6;
        private const string C_FileName = "QuickMFPower.xml";

        private TQuickMFConfigItemList FList;
        private TChlPageList FChlList;
        private TChlPage FSelectedChl;
        /// <summary>
        /// Button i shows and triggers FList[i]; the index is kept in the button's Tag.
        /// </summary>
        private SimpleButton[] FBtnList;

        private Label lblChl;
        private FlowLayoutPanel pnlBtns;
        private SimpleButton btnConfig;

        public FrameQuickMFPower()
        {
            InitializeComponent();
            // Defaults are created before LoadFile, so a missing or partial file leaves default
            // presets rather than an empty list.
            FList = new TQuickMFConfigItemList();
            for (int i = 0; i < C_ItemCount; i++)
            {
                FList.Add(new TQuickMFConfigItem());
            }
            // Empty until InitList, so PutSelectedChl and the config button still work before any
            // channels are given.
            FChlList = new TChlPageList();
            FBtnList = new SimpleButton[C_ItemCount];
            for (int i = 0; i < C_ItemCount; i++)
            {
                // Setting Parent adds the button to the flow panel, which lays the six out in
                // order.
                FBtnList[i] = new SimpleButton() { Parent = pnlBtns, Tag = i, Width = 90 };
                FBtnList[i].Click += btnItem_Click;
            }
            LoadFile();
            UpdateBtns();
        }

        /// <summary>
        /// 预设列表
        /// </summary>
        public TQuickMFConfigItemList List
        {
            get { return FList; }
        }

        /// <summary>
        /// 预设文件
        /// </summary>
        public static string GetFileName()
        {
            // The file name is appended straight to the afxGetAppPath string; no separator is
            // added here.
            return PublicSys.afxGetAppPath() + C_FileName;
        }

        private void LoadFile()
        {
            TMyNativeXML LXml = new TMyNativeXML(false);
            // Any result other than 1 from LoadFile, such as a missing file, keeps the
            // constructor's defaults.
            if (LXml.LoadFile(GetFileName()) != 1)
            {
                return;
            }
            for (int i = 0; i < FList.Count; i++)
            {
                // Items are matched by index (Item0, Item1, ...); a missing one keeps its defaults.
                TMyXmlNode LNode = LXml.Root.FindNode(string.Format("Item{0}", i));
                if (LNode != null)
                {
                    // MgrXML with true reads the node into the item; SaveFile calls it with false
                    // to write.
                    FList[i].MgrXML(LNode, true);
                }
            }
        }

        private void SaveFile()
        {
            TMyNativeXML LXml = new TMyNativeXML(true);
            for (int i = 0; i < FList.Count; i++)
            {
                // Each save builds a fresh document with Item0 to Item5 in list order, the same
                // names LoadFile looks up.
                FList[i].MgrXML(LXml.Root.NodeNew(string.Format("Item{0}", i)), false);
            }
            LXml.SaveFile(GetFileName());
        }

        private void UpdateBtns()
        {
            for (int i = 0; i < FBtnList.Length; i++)
            {
                FBtnList[i].Text = FList[i].DTCaption();
                // A disabled preset still shows its caption, but its button cannot be pressed.
                FBtnList[i].Enabled = FList[i].Enabled;
            }
        }

        /// <summary>
        /// 通道列表
        /// </summary>
        public void InitList(TChlPageList AList)
        {
            // A new list drops the selection, since the old channel may not be in it.
            FChlList = AList;
            FSelectedChl = null;
            lblChl.Text = "";
        }

        /// <summary>
        /// 选中的通道（按通道名称）
        /// </summary>
        public void PutSelectedChl(string ACaption)
        {
            // The first channel whose caption equals ACaption wins; if none matches, the selection
            // and the label are cleared.
            FSelectedChl = null;
            for (int i = 0; i < FChlList.Count; i++)
            {
                if (FChlList[i].DevID.GetCaption() == ACaption)
                {
                    FSelectedChl = FChlList[i];
                    break;
                }
            }
            lblChl.Text = FSelectedChl == null ? "" : ACaption;
        }

        /// <summary>
        /// 把一组预设送到通道：空闲的通道先切到功率模式并可换量程，然后开启
        /// （与 FormMFPower.PutCmd 同一顺序）。
        /// </summary>
        private void PutItem(TChlPage AChl, TQuickMFConfigItem AItem)
        {
            // Stays -1, meaning no range change, when the channel is already on, has no second
            // range list, or the preset's index is out of range.
            int LRange = -1;
            if (!AChl.IsON)
            {
                AChl.HostChl.PutModeFunc(TDevModeFunc.MF_Power);
                if (AChl.HostChl.DLRangeTwoEnabled)
                {
                    TStringList LText = new TStringList();
                    List<int> LOP = new List<int>();
                    AChl.HostChl.LoadDLRangeTwo(LText, LOP);
                    // SetRange indexes the options LoadDLRangeTwo fills: with 3 options, SetRange
                    // 2 picks LOP[2], while SetRange 3 or -1 leaves -1.
                    if (AItem.SetRange >= 0 && AItem.SetRange < LOP.Count)
                    {
                        LRange = LOP[AItem.SetRange];
                    }
                }
            }
            // A channel that is already on keeps its mode and only gets the preset's SetV and
            // SetA.
            AChl.HostChl.PutSetVICmd(AItem.SetV, AItem.SetA, LRange);
            if (!AChl.IsON)
            {
                // A channel that was off is started only after its values are sent.
                AChl.StartTest(true);
            }
        }

        private void btnItem_Click(object sender, EventArgs e)
        {
            // The Tag set in the constructor gives the preset index.
            TQuickMFConfigItem LItem = FList[Convert.ToInt32((sender as SimpleButton).Tag)];
            if (!LItem.Enabled || FSelectedChl == null)
            {
                return;
            }
            PutItem(FSelectedChl, LItem);
        }

        private void btnConfig_Click(object sender, EventArgs e)
        {
            var LFrm = new FormConfigQuickMFPower();
            // The range list comes from the selected (or first) channel and must be loaded before
            // the presets, which select their saved range index in it.
            TChlPage LChl = FSelectedChl;
            if (LChl == null && FChlList.Count > 0)
            {
                LChl = FChlList[0];
            }
            if (LChl != null)
            {
                LFrm.LoadRange(LChl);
            }
            LFrm.LoadList(FList);
            LFrm.ShowDialog();
            // Only a change reported by the dialog is saved; otherwise the file and the buttons
            // stay as they were.
            if (LFrm.IsUpdate)
            {
                LFrm.SaveList(FList);
                SaveFile();
                UpdateBtns();
            }
        }

        private void InitializeComponent()
        {
            this.lblChl = new Label();
            this.pnlBtns = new FlowLayoutPanel();
            this.btnConfig = new SimpleButton();
            this.SuspendLayout();
            this.lblChl.Dock = DockStyle.Top;
            this.lblChl.Height = 20;
            this.lblChl.Name = "lblChl";
            this.pnlBtns.Dock = DockStyle.Fill;
            this.pnlBtns.Name = "pnlBtns";
            this.btnConfig.Dock = DockStyle.Bottom;
            this.btnConfig.Name = "btnConfig";
            this.btnConfig.Text = "...";
            this.btnConfig.Click += btnConfig_Click;
            this.Controls.Add(this.pnlBtns);
            this.Controls.Add(this.btnConfig);
            this.Controls.Add(this.lblChl);
            this.Name = "FrameQuickMFPower";
            this.Size = new System.Drawing.Size(200, 230);
            this.ResumeLayout(false);
        }
    }
}
