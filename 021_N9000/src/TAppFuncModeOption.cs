/*
 * Bit flags for function modes. Each member is a distinct power of two from 0x01 to 0x100, so any
 * set combines into one int. No member stands for 0.
 */
using System;
using FenveDor;
using CPub;
using System.Windows.Forms;

namespace N9000
{
    [Flags]
    public enum TAppFuncModeOption
    {
        Power = 0x01,
        Charge = 0x02,
        Battery = 0x04,
        TestDelay = 0x08,
        SOC = 0x10,
        SEQ = 0x20,

        QC = 0x40,
        Proptect = 0x80,

        DisabledPropDIVoltRmt = 0x100
    }


}
