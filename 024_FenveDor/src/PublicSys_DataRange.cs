namespace FenveDor
{
    /// <summary>
    /// 范围类数据定义 - 单精度浮动
    /// </summary>
    public struct TRangeFloatValue
    {
        /// <summary>
        /// 最小值
        /// </summary>
        public double Min;
        /// <summary>
        /// 最大值
        /// </summary>
        public double Max;

        /// <summary>
        /// 判断是否在停鍪怪
        /// </summary>
        /// <param name="AValue"></param>
        /// <returns></returns>
        public bool IsRange(double AValue)
        {
            // Both bounds are inclusive. Min greater than Max makes every value out of range.
            if ((AValue >= Min) && (AValue <= Max))
            {
                return true;
            }
            return false;
        }
    }

    /// <summary>
    /// 范围类数据定义 - 整型
    /// </summary>
    public struct TRangeIntValue
    {
        public int Min;
        public int Max;
        /// <summary>
        /// 判断是否在停鍪怪
        /// </summary>
        /// <param name="AValue"></param>
        /// <returns></returns>
        public bool IsRange(int AValue)
        {
            // Same inclusive check as TRangeFloatValue.
            if ((AValue >= Min) && (AValue <= Max))
            {
                return true;
            }
            return false;
        }
    }
    
}
