/*
 * Pairs a device ID with a field name; the caption comes from the device.
 */
using FenveDor;

namespace N1200.DataFX;

public class TFXChlPage
{
    public TDevID DevID { get; set; }
    public string DBVField { get; set; }

    public string DTCaption()
    {
        return DevID.GetCaption();
    }
}
