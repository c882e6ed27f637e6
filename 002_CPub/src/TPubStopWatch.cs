/*
 * Measures whether a wait time has passed since a start moment, with the caller supplying every
 * current time, and formats that wait time in seconds, minutes or hours. RecordStart arms it once,
 * and CheckOver compares elapsed time against the wait. Init disarms it so the next RecordStart
 * takes effect.
 */
using System;

namespace CPub
{
    /// <summary>
    /// 秒表 实现 
    /// 节拍有程序决定
    /// 
    /// </summary>
    public class TPubStopWatch
    {
        private DateTime FStartTime;
        private bool FIsRecord;
        /// <summary>
        /// Wait time in milliseconds; PutSecond and the two-argument RecordStart set it.
        /// </summary>
        private double FWaitValue;

        public void Init()
        {
            FIsRecord = false;
        }

        public bool IsRecord { get { return FIsRecord; } }

        public string DTValue(int AShowFS)
        {
            string tmpRes = "";
            // Any unit other than 1, 2 or 3 returns an empty string. Example: a wait of 90 seconds
            // is stored as 90000 ms, and DTValue(2) gives 90/60 = 1.5, shown as "1.5min".
            switch (AShowFS)
            {
                case 1:
                    tmpRes = string.Format("{0}s", GetSecond());
                    break;
                case 2:
                    tmpRes = string.Format("{0}min", GetMinute());
                    break;
                case 3:
                    tmpRes = string.Format("{0}h", GetHour());
                    break;
            }
            return tmpRes;
        }
        private double GetHour()
        {
            return GetSecond() / 3600;
        }
        private double GetMinute()
        {
            return GetSecond() / 60;
        }
        private double GetSecond()
        {
            return FWaitValue / 1000;
        }
        private double GetMillisecond()
        {
            return FWaitValue;
        }
        public void PutSecond(double AValue)
        {
            FWaitValue = AValue * 1000;
        }
        /// <summary>
        /// 启动 计时器
        /// </summary>
        /// <param name="ATime"></param>
        public void RecordStart(DateTime ATime)
        {

            // While already recording, a new start time is ignored until Init clears the flag.
            if (!IsRecord)
            {
                FStartTime = ATime;
                FIsRecord = true;
            }
        }
        public void RecordStart(DateTime ATime, double AWaitSecond)
        {

            if (!IsRecord)
            {
                FStartTime = ATime;
                FWaitValue = AWaitSecond * 1000;
                FIsRecord = true;
            }
        }
        /// <summary>
        /// 检查 记录定时器 是否 超过
        /// </summary>
        /// <param name="ATime"></param>
        /// <returns>为 true， 表示 超过等待值</returns>
        public bool CheckOver(DateTime ATime)
        {
            bool tmpRes;
            double tmpValue = GetMillisecond();
            // A zero wait counts as already over, as does any wait when not recording.
            if (tmpValue == 0)
            {
                return true;
            }
            tmpRes = true;
            if (IsRecord)
            {
                // Example: a 5 s wait started at 10:00:00 and checked at 10:00:04.5 gives 4500 ms
                // elapsed, which is below 5000, so the result is false.
                tmpRes = (ATime.Subtract(FStartTime).TotalMilliseconds) >= tmpValue;
            }
            return tmpRes;
        }
    }
    /// <summary>
    /// Display unit of a time span, numbered as TPubStopWatch.DTValue and TPubTimeValue.PutValue
    /// read it: 1 seconds, 2 minutes, 3 hours.
    /// </summary>
    public enum TPubSpanDWFS { sFS = 1, sFM = 2, sFH = 3 }
}
