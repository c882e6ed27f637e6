using System.Runtime.InteropServices;

namespace NorleBex
{
    /// <summary>
    /// The control's coclass interface: the same dual interface (same GUID) joined with its
    /// events, created through BRIMERIO2021_VAPlotXClass.
    /// </summary>
    [ComImport]
    [Guid("E01FCF98-DC7D-4613-BDF9-B1D8CB47CB73")]
    [CoClass(typeof(BRIMERIO2021_VAPlotXClass))]
    public interface BRIMERIO2021_VAPlotX : INGI2021_VAPlotX, INGI2021_VAPlotXEvents_Event
    {
    }
}
