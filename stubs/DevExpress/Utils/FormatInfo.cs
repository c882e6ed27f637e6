// Stand-in for DevExpress WinForms (not served by any registry): a display format (kind and format string) that formats values.
using System;

namespace DevExpress.Utils
{
    public class FormatInfo
    {
        public FormatType FormatType { get; set; }
        public string FormatString { get; set; } = "";

        public string GetDisplayText(object AValue)
        {
            if (AValue == null || AValue is DBNull) return "";
            if (FormatType != FormatType.None && !string.IsNullOrEmpty(FormatString) && AValue is IFormattable f)
                return FormatString.Contains("{") ? string.Format(FormatString, AValue) : f.ToString(FormatString, null);
            return AValue.ToString();
        }
    }
}
