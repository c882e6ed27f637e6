/*
 * Extension methods that let DevExpress editors call the TAppDevExpress helpers with instance
 * syntax. GetEdtValue converts its default first, and the others forward their arguments
 * unchanged.
 */
using DevExpress.XtraEditors;

namespace CPub.DevExpEx
{
	/// <summary>
	/// DevExpress 控件的扩展调用, 指向 TAppDevExpress 的同名函数.
	/// </summary>
	public static class TDevExpEx
	{
		public static void LabelTextAddStr(this LabelControl ACtrl, string AddText)
		{
			TAppDevExpress.LabelTextAddStr(ACtrl, AddText);
		}

		public static double GetEdtValue(this TextEdit ACtrl, double ADefaultValue)
		{
			// The default is cast to int before forwarding, so a default of 2.5 arrives as 2.
			return TAppDevExpress.GetEdtValue(ACtrl, (int)ADefaultValue);
		}

		public static int GetEdtValueInt(this TextEdit ACtrl, int ADefaultValue)
		{
			return TAppDevExpress.GetEdtValueInt(ACtrl, ADefaultValue);
		}
	}
}
