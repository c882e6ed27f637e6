/*
 * Shared WPF helpers: a bool-to-Visibility mapping used by the room tiles, and the registration of
 * a SciChart runtime license.
 */
namespace SymeRel
{
    using System.Windows;
    public static class WPFPublicSys
    {
        /// <summary>
        /// True gives Visible; false gives Hidden, which keeps layout space, unless Collapsed is
        /// true. For example, (false, false) gives Hidden and (false, true) gives Collapsed.
        /// </summary>
        public static Visibility BoolToVisibility(
            bool AValue, bool Collapsed = false)
        {
            if (AValue)
                return Visibility.Visible;
            else if (Collapsed)
                return Visibility.Collapsed;
            else
                return Visibility.Hidden;
        }
        /// <summary>
        /// Passes an inline XML license contract to SciChartSurface.SetRuntimeLicenseKey.
        /// </summary>
        public static void SciChartSetRuntimeLicenseKey()
        {
            SciChart.Charting.Visuals
                .SciChartSurface
                .SetRuntimeLicenseKey(
                "<LicenseContract>\r\n" +
                "  <Customer>Administrator</Customer>\r\n" +
                "  <OrderId>YOUR-ORDER-ID</OrderId>\r\n" +
                "  <LicenseCount>1</LicenseCount>\r\n" +
                "  <IsTrialLicense>false</IsTrialLicense>\r\n" +
                "  <SupportExpires>09/19/2024 00:00:00</SupportExpires>\r\n" +
                "  <ProductCode>SC-WPF-SDK-ENTERPRISE</ProductCode>\r\n" +
                "  <KeyCode>YOUR-LICENSE-KEY-CODE</KeyCode>\r\n" +
                "</LicenseContract>");
        }
    }
}
