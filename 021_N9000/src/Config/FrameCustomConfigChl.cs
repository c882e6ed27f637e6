using System.Drawing;
using System.Windows.Forms;

namespace N9000.Config
{
    /// <summary>
    /// 通道配置页基类: one tab of FormConfigChl per board type; the form loads, checks and saves
    /// every page through these members.
    /// </summary>
    internal class FrameCustomConfigChl : UserControl
    {
        public virtual void EvtFormLoad()
        {
        }

        public virtual void EnabledEdit(bool AValue)
        {
        }

        /// <summary>
        /// The page's own menu at the "other" button.
        /// </summary>
        public virtual void ShowPmp(Point APos)
        {
        }

        public virtual bool CheckTJ(out string AErr)
        {
            AErr = "";
            return true;
        }

        public virtual void SaveData()
        {
        }
    }
}
