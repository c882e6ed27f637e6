namespace N6900.Config
{
    using System;
    using System.Windows.Forms;
    using FenveDor;
    using CPub;

    /// <summary>
    /// 高级设置窗口
    /// </summary>
    public partial class FormConfigAdv : TCustomDlgFormV2
    {
        /// <summary>
        /// Initializes a new instance of the FormConfigAdv class.
        /// </summary>
        public FormConfigAdv()
        {
            // The controls must exist before labels and values are touched, so this call stays
            // first.
            InitializeComponent();
            PutLabelHint();
            // The unit suffix is merged into the label text before it is shown.
            lblSleepCLK.Text = PubTypes.PutReplaceDWCaption(lblSleepCLK.Text, "([TMS])");
            // Loads saved settings into the controls; nothing is written back until OK passes the
            // check.
            MgrData(true);
            // While the host is connected the delay cannot be edited, though its current value is
            // still shown and saved again on OK.
            if (G_AppGlobal.AfxHostObj.Connected)
            {
                edtSleepCLK.Enabled = false;
            }
        }

        /// <summary>
        /// Determines whether to manager the data or not.
        /// </summary>
        /// <param name="ARead">The ARead<see cref="bool"/></param>
        private void MgrData(bool ARead)
        {
            // True copies stored settings into the controls; false copies the controls back and
            // persists them.
            if (ARead) // 数据读到界面
            {
                edtSleepCLK.Value = TAppPublic.GetSpeedCLK();
                chkIgnoreVerCheck.Checked = AfxAppConfig.IgnoreVerCheck;
                chkManualConfigDev.Checked = AfxAppConfig.ManualConfigDev;
            }
            else // 界面数据写到数据
            {
                TAppPublic.PutSpeedCLK(Convert.ToInt32(edtSleepCLK.Value));
                AfxAppConfig.IgnoreVerCheck = chkIgnoreVerCheck.Checked;
                AfxAppConfig.ManualConfigDev = chkManualConfigDev.Checked;
                // Persists all three values together after they are assigned, so it must stay
                // last.
                AfxAppConfig.WriteCS();
            }
        }

        /// <summary>
        /// The CheckTJ
        /// </summary>
        /// <returns>The <see cref="bool"/></returns>
        private bool CheckTJ()
        {
            bool result = false;
            // Text that does not parse falls back to -99, so both non-numeric and negative input
            // fail; zero is accepted.
            if (PublicSys.StrToIntDef(edtSleepCLK.Text, -99) < 0)
            {
                PublicSys.InfMsg(this.GetLabelHint(lblSleepCLK) + PubTypes.NewLines + TAppPublic.C_Error);
                return result;
            }
            return true;
        }

        /// <summary>
        /// The btnOK_Click
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void btnOK_Click(object sender, EventArgs e)
        {
            if (!CheckTJ())
            {
                // 参数异常，退出 
                return;
            }
            MgrData(false);
            // Marks the dialog as having changed settings; Cancel leaves this unset.
            FIsUpdate = true; // 有更新
            Close();
        }

        /// <summary>
        /// The btnCancel_Click
        /// </summary>
        /// <param name="sender">The sender<see cref="object"/></param>
        /// <param name="e">The e<see cref="EventArgs"/></param>
        private void btnCancel_Click(object sender, EventArgs e)
        {
            Close();
        }
    }
}
