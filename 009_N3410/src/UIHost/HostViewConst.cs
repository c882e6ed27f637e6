using System.Drawing;

namespace N3410.UIHost
{
    /// <summary>
    /// 通道显示常量
    /// </summary>
    internal static class HostViewConst
    {
        // 通道主题色 CH1..CH3
        private static readonly Color[] FCHColors = { Color.Orange, Color.DodgerBlue, Color.Red };

        /// <summary>
        /// Colour of the channel at AIndex; the colours repeat past the third channel.
        /// </summary>
        public static Color GetCHColor(int AIndex)
        {
            return FCHColors[AIndex % FCHColors.Length];
        }
    }
}
