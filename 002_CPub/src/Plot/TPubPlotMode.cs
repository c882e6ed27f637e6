namespace CPub.Plot
{
    /// <summary>
    /// Chooses which measured quantity a chart plots.
    /// </summary>
    public enum TPubPlotMode
    {
        /// <summary>
        /// 电流
        /// </summary>
        ptmA,
        /// <summary>
        /// 电压
        /// </summary>
        ptmV,
        /// <summary>
        /// 功率
        /// </summary>
        ptmP,
        /// <summary>
        /// 电阻
        /// </summary>
        ptmR,
        /// <summary>
        /// No description is given for this value.
        /// </summary>
        ptmAH,
        /// <summary>
        /// 温度
        /// </summary>
        ptmT,
    }
}
