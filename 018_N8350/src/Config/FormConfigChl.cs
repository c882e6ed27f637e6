using System;
using CPub.Config;

namespace N8350.Config
{
    /// <summary>
    /// 通道设置: the shared channel-name dialog. The enable flags can be changed only while the
    /// host is disconnected; names stay editable either way.
    /// </summary>
    internal class FormConfigChl : FormPubConfigChl
    {
        public FormConfigChl()
        {
            // Runs after the base Load handler, which reopens the enable column.
            this.Load += (sender, e) => { EnabledEdit = !G_AppGlobal.AfxHostObj.Connected; };
        }
    }
}
