/*
 * Each method returns one of two fixed strings: the first when AValue is exactly 1, and the second
 * for any other value, including 0 and negatives.
 */
namespace Device.Can
{
    public static class N8070Func
    {
        public static string DTStrRTR(int AValue)
        {
            if (AValue == 1)
                return "ز௣௢ஹமஶ౮డ౭పడ౸డడడ౹౤౲డడడ౹౤౲ల౹పౡ౤ౣ౤౮౸సౣ";
            return
                "౸ల౹పౡ౤ౣ౤౮౸ఱపడ౰౯౰౰౭౪డ౧ౡడ౵౭ౣ౭౮ఴొ౭పౡ౤ౣ౤౮౶౭ౡపఱ౯ౡ౤న౹భ౶భపౡ౤ౣ౤౮౸ఱపల";
        }

        public static string DTStrIDE(int AValue)
        {
            if (AValue == 1)
                return "࢜றனஶ஭ஶ౻గౡ౭౯పపప౸ఴపపపలల";
            return
                "౸ల౸౾భన౹డల౮౺౸ౡ౲౬భ࢚றன஥࣏ரல஭࣏࣏ல౹ా౶౶ౡళ౲ౣపల";
        }
    }
}
