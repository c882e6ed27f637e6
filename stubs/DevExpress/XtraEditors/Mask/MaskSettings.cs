// Stand-in for DevExpress WinForms (not served by any registry): named mask settings of a text editor (kept as given).
using System.Collections.Generic;

namespace DevExpress.XtraEditors.Mask
{
    public class MaskSettings
    {
        private readonly Dictionary<string, object> FValues = new Dictionary<string, object>();

        public void Set(string AName, object AValue) { FValues[AName] = AValue; }

        public object Get(string AName)
        {
            object v;
            return FValues.TryGetValue(AName, out v) ? v : null;
        }
    }
}
