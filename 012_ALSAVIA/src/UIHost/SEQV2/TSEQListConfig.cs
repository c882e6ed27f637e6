/*
 * Settings that apply to a whole script: the number of rounds to run, 1 by default, read and
 * written as a RunCount value of an XML node.
 */
using FenveDor;

namespace ALSAVIA.UIHost.SEQV2
{
    /// <summary>
    /// 其它设置
    /// </summary>
    class TSEQListConfig
    {
        public TSEQListConfig()
        {
            RunCount = 1;
        }

        public int RunCount { get; set; }

        public void MgrXML(TMyXmlNode ANode, bool ARead)
        {
            if (ARead == true)
            {
                RunCount = ANode.ReadInt("RunCount", RunCount);
            }
            else
            {
                ANode.WriteInt("RunCount", RunCount);
            }
        }
    }
}
