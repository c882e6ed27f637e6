/*
 * Holds a sequence run's progress, built from two device registers, and turns it into a status
 * text.
 */
using System;

namespace N6140.Host
{
    class TSEQRunItem
    {
        public int RunCount
        {
            get;
            set;
        }

        public int Step
        {
            get;
            set;
        }

        public int ZHRet
        {
            get;
            set;
        }

        public void Assign(TSEQRunItem ASource)
        {
            RunCount = ASource.RunCount;
            Step = ASource.Step;
            ZHRet = ASource.ZHRet;
        }

        /// <summary>
        /// When Step and RunCount are both 0, a ZHRet of 0 gives the success text, and a positive
        /// ZHRet gives a failure text naming that number. A negative ZHRet gives an empty string.
        /// Otherwise it returns a running text, for example "(2/3)" plus the suffix for Step 2 and
        /// RunCount 3.
        /// </summary>
        public String DTZHRet()
        {
            string Value = "";
            if (Step == 0 && RunCount == 0)
            {
                if (ZHRet == 0)
                {
                    Value = "正常";
                }
                else if (ZHRet > 0)
                {
                    Value = string.Format("工步{0}失败", ZHRet);
                }
            }
            else
            {
                Value = string.Format("({0}/{1})正在运行", Step, RunCount);
            }
            return Value;
        }

    }
}
