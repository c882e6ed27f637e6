/*
 * Holds a duration as milliseconds in Value together with a display unit in ShowFS, converts
 * between units on the way in and out, and stores both in an XML node. The Put methods convert a
 * number in a given unit to milliseconds and record that unit. DTValue and DTValueFloat convert
 * back to the recorded unit for display, so Value holds the duration and ShowFS only chooses how
 * it is shown.
 */
using FenveDor;

namespace CPub
{
    public class TPubTimeValue
    {
        /// <summary>
        /// Copies both the unit and the millisecond value, so the target displays the same as the
        /// source.
        /// </summary>
        public void Assign(TPubTimeValue ASource)
        {
            ShowFS = ASource.ShowFS;
            Value = ASource.Value;
        }
        public void MgrXML(TMyXmlNode ANode, bool ARead)
        {
            // On read, a missing ShowFS becomes 0 (milliseconds), and a missing SetValue keeps the
            // current Value.
            if (ARead)
            {
                ShowFS = ANode.ReadAttributeInteger("ShowFS", 0);
                Value = ANode.ReadAttributeFloat("SetValue", Value);
            }
            else
            {
                ANode.WriteAttributeInteger("ShowFS", ShowFS);
                ANode.WriteAttributeFloat("SetValue", Value);
            }
        }
        /// <summary>
        /// 显示单位
        /// 0 ms
        /// 1 s
        /// 2 min
        /// 3 h
        /// </summary>
        public int ShowFS { get; set; }

        /// <summary>
        /// 真实值 ms   
        /// </summary>
        public double Value { get; set; }

        public string DTValue()
        {
            string tmpRes = "";
            string tmpS = GetDWText(ShowFS);
            // Unit codes outside 1 to 3 fall to the default branch and show milliseconds with the
            // "ms" suffix. Example: Value 120000 with ShowFS 2 gives 120000/1000/60 = 2, shown as
            // "2min".
            switch (ShowFS)
            {
                case 1:
                    tmpRes = string.Format("{0}{1}", GetSecond(), tmpS);
                    break;
                case 2:
                    tmpRes = string.Format("{0}{1}", GetMinute(), tmpS);
                    break;
                case 3:
                    tmpRes = string.Format("{0}{1}", GetHour(), tmpS);
                    break;
                default:
                    tmpRes = string.Format("{0}{1}", GetMillisecond(), tmpS);
                    break;
            }
            return tmpRes;
        }

        public static string GetDWText(int AShowFS)
        {
            string tmpRes;
            // Any code other than 1, 2 or 3, including 0 and negatives, yields "ms".
            switch (AShowFS)
            {
                case 1:
                    tmpRes = "s";
                    break;
                case 2:
                    tmpRes = "min";
                    break;
                case 3:
                    tmpRes = "h";
                    break;
                default:
                    tmpRes = "ms";
                    break;
            }
            return tmpRes;
        }

        /// <summary>
        /// 按 显示单位 提取
        /// </summary>
        /// <returns></returns>
        public double DTValueFloat()
        {
            double tmpRes = 0;
            switch (ShowFS)
            {
                case 1:
                    tmpRes = GetSecond();
                    break;
                case 2:
                    tmpRes = GetMinute();
                    break;
                case 3:
                    tmpRes = GetHour();
                    break;
                default:
                    tmpRes = GetMillisecond();
                    break;
            }
            return tmpRes;
        }


        /// <summary>
        /// 按 显示单位 提取
        /// </summary>
        /// <returns></returns>
        public void PutValue(double AValue, int AShowFS)
        {
            // The unit in AShowFS is stored together with the converted value; any unsupported
            // unit is taken as milliseconds and stored as-is. Example: PutValue(1.5, 3) stores
            // ShowFS 3 and Value 1.5*1000*3600 = 5400000.
            switch (AShowFS)
            {
                case 1:
                    PutSecond(AValue);
                    break;
                case 2:
                    PutMinute(AValue);
                    break;
                case 3:
                    PutHour(AValue);
                    break;
                default:
                    ShowFS = 0;
                    Value = AValue;
                    break;
            }
        }

        /// <summary>
        /// 提取 hour
        /// </summary>
        /// <returns></returns>
        public double GetHour()
        {
            // Dividing by 3600 and then by 1000 turns milliseconds into hours; 5400000 ms gives
            // 1.5.
            return Value / 3600 / 1000;
        }
        public void PutHour(double AValue)
        {
            ShowFS = 3;
            Value = AValue * 1000 * 3600;
        }
        /// <summary>
        /// 提取 minute
        /// </summary>
        /// <returns></returns>
        public double GetMinute()
        {
            return Value / 1000 / 60;
        }
        public void PutMinute(double AValue)
        {
            // The multiplication runs in double, so fractional minutes work: 0.5 gives 30000 ms.
            ShowFS = 2;
            Value = AValue * 1000 * 60;
        }

        /// <summary>
        /// 提取 second
        /// </summary>
        /// <returns></returns>
        public double GetSecond()
        {
            return Value / 1000;
        }
        public void PutSecond(double AValue)
        {
            ShowFS = 1;
            Value = AValue * 1000;
        }
        /// <summary>
        /// 提取 毫秒
        /// </summary>
        /// <returns></returns>
        public double GetMillisecond()
        {
            ShowFS = 0;
            return Value;
        }

    }
}
