// Stand-in for DevExpress WinForms (not served by any registry): where a bar may be docked.
using System;

namespace DevExpress.XtraBars
{
    [Flags]
    public enum BarCanDockStyle { Top = 4, Standalone = 32, All = 63 }
}
