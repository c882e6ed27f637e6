/*
 * Builds a measuring dialog from one ripple-time row and a result label placed below the rows. The
 * button is retitled and rewired so that it calls PutOK. After the base PutCmd succeeds, four
 * float registers are read in a fixed order and shown one per line. A failed read reports which
 * value failed and leaves the label as it was.
 */
using System.Drawing;
using System.Text;
using DevExpress.XtraEditors;
using FenveDor;
using N6140.APIInstrument;
using N6140.Host;

namespace N6140.UIHost
{
    /// <summary>
    /// 纹波测试: writes the ripple time (711), then reads the voltage and current ripple (630..633)
    /// into the result label; the dialog stays open for the next measurement.
    /// </summary>
    internal class FormMFRipple : FormCustomMF
    {
        private LabelControl lblRet;

        public FormMFRipple()
        {
            Text = "纹波";
            AddRow("纹波时间[ms]", NAPIConst.C_RegAddr_f_ripple_time);
            lblRet = new LabelControl();
            lblRet.Name = "lblRet";
            // The label starts 8 px above the panel's current bottom. The panel then grows by 60,
            // so the label sits inside it, and the client height keeps 44 px below the panel.
            lblRet.Location = new Point(12, pnlWork.Height - 8);
            lblRet.Size = new Size(250, 60);
            pnlWork.Controls.Add(lblRet);
            pnlWork.Height += 60;
            ClientSize = new Size(ClientSize.Width, pnlWork.Bottom + 44);
            btnOK.Text = "测量";
            // Removing btnOK_Click and adding the lambda means a click calls PutOK and no longer
            // runs the base handler.
            btnOK.Click -= btnOK_Click;
            btnOK.Click += (s, e) => PutOK();
        }

        protected override bool PutCmd(TChlPage AChl, ref string AErrStr)
        {
            // When the base step fails, nothing is read and AErrStr keeps whatever the base put
            // there.
            if (!base.PutCmd(AChl, ref AErrStr))
            {
                return false;
            }
            // LNames and LRegs are parallel arrays: the name at index i labels the value read from
            // the register at index i.
            string[] LNames = { "电压纹波", "电压峰峰值", "电流纹波", "电流纹波最大值" };
            int[] LRegs = { NAPIConst.C_RegAddr_f_CapvRipple, NAPIConst.C_RegAddr_f_CapVRipple_vpp,
                NAPIConst.C_RegAddr_f_CapiRipple, NAPIConst.C_RegAddr_f_CapiRipple_max };
            StringBuilder LSB = new StringBuilder();
            for (int i = 0; i < LRegs.Length; i++)
            {
                double LValue;
                // The first failed read ends the loop and puts that value's name in AErrStr. The
                // label is only written after all four reads succeed.
                if (!AChl.HostChl.ReadFloatLock(LRegs[i], out LValue))
                {
                    AErrStr = LNames[i];
                    return false;
                }
                LSB.AppendLine(LNames[i] + "=" + PublicSys.MyFormatFloat(LValue, 3));
            }
            // Each line has the form name=value, with the value passed through MyFormatFloat with
            // the argument 3.
            lblRet.Text = LSB.ToString();
            return true;
        }
    }
}
