/*
 * Bit flags for channel page options: None is 0 and ErrorCapData is bit 0x01, so values combine
 * with |.
 */
using System;
using System.Windows.Forms;
using FenveDor;
using CPub;

namespace N9000.Host
{
    [Flags]
    public enum TPubChlPageZTOptions
    {
        None = 0,
        ErrorCapData = 0x01
    }
}
