/*
 * Base channel page that holds a set of status flags. Derived pages supply the device ID and the
 * error clearing. Flags are set with bitwise OR and removed with AND-NOT. IsTXError and IsWarning
 * both test the same ErrorCapData flag.
 */
using FenveDor;

namespace CPub.Host
{
    /// <summary>
    /// 通道页面基类：设备编号与通道状态选项
    /// </summary>
    public class TPubChlPage
    {
        private TPubChlPageZTOptions FZTOption;

        /// <summary>
        /// 设备编号，由具体通道给出
        /// </summary>
        public virtual TDevID DevID
        {
            // The base class returns a new default TDevID.
            get { return new TDevID(); }
        }

        /// <summary>
        /// 清除通讯错误
        /// </summary>
        public virtual void ClearTXErr()
        {
        }

        private bool CompareZTOption(TPubChlPageZTOptions AFlag)
        {
            // True only when every bit of AFlag is set, so a combined flag needs all its parts. An
            // all-zero flag always gives true.
            return (FZTOption & AFlag) == AFlag;
        }

        public void AddZTOption(TPubChlPageZTOptions AFlag)
        {
            FZTOption |= AFlag;
        }

        public void RemoveZTOption(TPubChlPageZTOptions AFlag)
        {
            // Removing a flag that is not set leaves the set unchanged.
            FZTOption = FZTOption & (~AFlag);
        }

        /// <summary>
        /// 通讯错误
        /// </summary>
        public bool IsTXError
        {
            get { return CompareZTOption(TPubChlPageZTOptions.ErrorCapData); }
        }

        /// <summary>
        /// 报警显示，通讯错误时为真
        /// </summary>
        public bool IsWarning
        {
            get { return CompareZTOption(TPubChlPageZTOptions.ErrorCapData); }
        }
    }
}
