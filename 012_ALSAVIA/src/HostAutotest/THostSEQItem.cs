/*
 * Runtime copy of one script step. It holds the command values, the scheduled start and stop times
 * and the progress state, and DTValue supplies its display text.
 */
using System;

namespace ALSAVIA.HostAutotest
{
    class THostSEQItem
    {
        public DateTime StartTime { get; set; }
        public DateTime StopTime { get; set; }

        public Boolean ON { get; set; }
        public double SetI { get; set; }

        public double OnTime { get; set; } // ms

        public Boolean IsSetProperty { get; set; }

        public TXMObjectRunZT RunZT { get; set; }

        public Boolean IsFinish
        {
            get { return RunZT == TXMObjectRunZT.End; }
        }

        /// <summary>
        /// Start and stop times are not cleared here; the runner recomputes them at the start of
        /// each round.
        /// </summary>
        public void Reset()
        {
            RunZT = TXMObjectRunZT.None;
            IsSetProperty = false;
        }


        /// <summary>
        /// Index 0 to 4 selects state, start time, stop time, set value or duration; any other
        /// index gives an empty string. Duration is shown in seconds, so 2500 ms becomes 2.5s.
        /// </summary>
        public string DTValue(int AIndex)
        {
            string ret = "";

            if (AIndex == 0) // 执行状态
            {
                ret = TAutotestFunc.GetXMObjectRunZTStr(this.RunZT);
            }
            else if (AIndex == 1)
            {
                ret = this.StartTime.ToString();
            }
            else if (AIndex == 2)
            {
                ret = this.StopTime.ToString();
            }
            else if (AIndex == 3)
            {
                ret = "设定值=" + this.SetI.ToString();
            }
            else if (AIndex == 4)
            {
                ret = Convert.ToString(this.OnTime / 1000) + "s";
            }

            return ret;
        }
    }
}
