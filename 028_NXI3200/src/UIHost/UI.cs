/*
 * Declares enums for rise/fall sequence modes and check kinds, plus two modal dialog interfaces
 * fed a function and a channel with its list.
 */
using System.Windows.Forms;
using CPubN611.APIInstrument;
using FenveDor;

namespace NXI3200.UIHost
{
	public enum TSEQ_MF
	{
		CCH,	// 电流升
		CCL,	// 电流降
		CVH,	// 电压升
		CVL,	// 电压降
        CPH,	// 功率升
		CPL,	// 功率降
        CRH,	// 电阻升
		CRL,	// 电阻降
	}

    public enum TSEQ_CheckLB
    {
        /// <summary>
        /// OFF is 0, so a default-initialized value means no check.
        /// </summary>
        OFF,	// 关闭
        ChkV,	// 电压判断
        ChkA,	// 电流判断
        ChkP	// 功率判断
    }

    internal interface IFormMF
    {
        void PutMF(TDevModeFunc AMF);

        bool VisiblePortName { get; set; }

        void PutChl(NXI3200.Host.TChlPage AChl, NXI3200.Host.TChlPageList AList);

        System.Windows.Forms.DialogResult ShowDialog();
    }

    internal interface IFormProp
    {
        void PutMF(TDevPropFunc AMF);

        void PutChl(NXI3200.Host.TChlPage AChl, NXI3200.Host.TChlPageList AList);

        System.Windows.Forms.DialogResult ShowDialog();
    }
}
