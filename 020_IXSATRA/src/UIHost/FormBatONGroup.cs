/*
 * The constructor fills the pause box from the ini file, and LoadChl, which must follow
 * construction, fills the groups from the XML file. Every close writes both back, whether by
 * Cancel, the ON button or the window frame. Only a valid ON press fills DestChlList and sets
 * FIsUpdate, so callers should check IsUpdate before reading the list.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using CPub;
using DevExpress.XtraEditors;
using FenveDor;
using IXSATRA.Host;

namespace IXSATRA.UIHost
{
    /// <summary>
    /// 编组启动 (PRINONIX): four channel groups (FrameBatONGroupItem) kept by caption in
    /// BatONGroup.xml beside the program, and the pause between two starts. A group's ON button
    /// closes the dialog with that group as DestChlList; THostPageOP starts them one by one.
    /// </summary>
    internal class FormBatONGroup : TCustomDlgFormV2
    {
        /// <summary>
        /// Sets both the number of table columns, each 100/4 = 25% wide, and the length of FGroups.
        /// </summary>
        private const int C_GroupCount = 4;
        private FrameBatONGroupItem[] FGroups;
        /// <summary>
        /// Holds only the channels of the last group whose ON was accepted.
        /// </summary>
        private TChlPageList FDestChlList;
        private TableLayoutPanel pnlGroups;
        private PanelControl pnlBottom;
        private LabelControl lblSleepTime;
        private TextEdit edtSleepTime;
        private SimpleButton btnCancel;

        public FormBatONGroup()
        {
            InitializeComponent();
            FDestChlList = new TChlPageList();
            edtSleepTime.Text = PublicSys.ReadIniStr("BatONGroup", "SleepTime", "0");
        }

        public bool VisiblePortName { get; set; }

        /// <summary>
        /// The pause between two starts, in milliseconds.
        /// </summary>
        public double SleepTime
        {
            // GetEdtValue is given 0 as its fallback value.
            get { return TAppDevExpress.GetEdtValue(edtSleepTime, 0); }
        }

        public TChlPageList DestChlList
        {
            get { return FDestChlList; }
        }

        public static string ConfigFileName()
        {
            // The file name is joined to the application path by plain concatenation.
            return PublicSys.afxGetAppPath() + "BatONGroup.xml";
        }

        /// <summary>
        /// The saved captions are read first, so that InitChlLIst reselects their channels.
        /// </summary>
        public void LoadChl(TChlPageList AList)
        {
            TMyXmlNode vRoot = null;
            // If the file does not exist, vRoot stays null. The groups then keep their defaults
            // but still receive the channel list.
            if (System.IO.File.Exists(ConfigFileName()))
            {
                TMyNativeXML vDoc = new TMyNativeXML(false);
                vDoc.LoadFile(ConfigFileName());
                vRoot = vDoc.Root;
            }
            for (int i = 0; i < FGroups.Length; i++)
            {
                // Nodes are named Group0 to Group3 by index, matching SaveGroups, so a group's
                // saved captions return to the same column.
                TMyXmlNode vNode = vRoot?.FindNode(string.Format("Group{0}", i));
                if (vNode != null)
                {
                    // The flag is true here and false in SaveGroups.
                    FGroups[i].MgrXML(vNode, true);
                }
                FGroups[i].InitChlLIst(AList);
            }
        }

        private void SaveGroups()
        {
            // A fresh document is built each time, so the file holds only the current four groups.
            TMyNativeXML vDoc = new TMyNativeXML(true);
            for (int i = 0; i < FGroups.Length; i++)
            {
                FGroups[i].MgrXML(vDoc.Root.NodeNew(string.Format("Group{0}", i)), false);
            }
            vDoc.SaveFile(ConfigFileName());
            PublicSys.WriteIniStr("BatONGroup", "SleepTime", edtSleepTime.Text);
        }

        private void EvtGroupON(object sender, EventArgs e)
        {
            var vArgs = e as GroupBatOnEventArgs;
            // An empty group, or an event without GroupBatOnEventArgs, leaves the dialog open and
            // changes nothing.
            if (vArgs == null || vArgs.ChlList.Count == 0) return;
            // A negative pause, such as -5, shows an error and keeps the dialog open. A pause of 0
            // is accepted.
            if (SleepTime < 0)
            {
                PublicSys.InfMsg(lblSleepTime.Text + "," + TAppPublic.C_Error);
                return;
            }
            // Clearing first means only the pressed group's channels remain in the list.
            FDestChlList.Clear();
            FDestChlList.AddRange(vArgs.ChlList);
            FIsUpdate = true;
            Close();
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Saving here covers every way the dialog can close, including Cancel.
            SaveGroups();
            base.OnFormClosed(e);
        }

        private void InitializeComponent()
        {
            this.pnlGroups = new TableLayoutPanel();
            this.pnlBottom = new PanelControl();
            this.lblSleepTime = new LabelControl();
            this.edtSleepTime = new TextEdit();
            this.btnCancel = new SimpleButton();
            this.SuspendLayout();
            this.pnlGroups.Dock = DockStyle.Fill;
            this.pnlGroups.ColumnCount = C_GroupCount;
            this.pnlGroups.RowCount = 1;
            FGroups = new FrameBatONGroupItem[C_GroupCount];
            for (int i = 0; i < C_GroupCount; i++)
            {
                this.pnlGroups.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100f / C_GroupCount));
                FGroups[i] = new FrameBatONGroupItem();
                FGroups[i].Dock = DockStyle.Fill;
                FGroups[i].OnMyPutON += EvtGroupON;
                this.pnlGroups.Controls.Add(FGroups[i], i, 0);
            }
            this.pnlBottom.Dock = DockStyle.Bottom;
            this.pnlBottom.Height = 44;
            this.lblSleepTime.Text = "间隔时间(ms)";
            this.lblSleepTime.Location = new Point(12, 14);
            this.edtSleepTime.Location = new Point(110, 10);
            this.edtSleepTime.Size = new Size(100, 22);
            this.btnCancel.Text = "取消";
            this.btnCancel.Size = new Size(75, 27);
            this.btnCancel.Location = new Point(520, 8);
            this.btnCancel.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            this.btnCancel.Click += (s, e) => Close();
            this.pnlBottom.Controls.Add(this.lblSleepTime);
            this.pnlBottom.Controls.Add(this.edtSleepTime);
            this.pnlBottom.Controls.Add(this.btnCancel);
            this.Controls.Add(this.pnlGroups);
            this.Controls.Add(this.pnlBottom);
            this.ClientSize = new Size(610, 420);
            this.Name = "FormBatONGroup";
            this.Text = "分组启动";
            this.ResumeLayout(false);
        }
    }
}
