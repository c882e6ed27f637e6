using System;

namespace DevExpress.UserSkins.MySkin {
	//Class to add new skins
	public class SkinBRIMERIO2023 {
		public SkinBRIMERIO2023() {
		}

		//First Skin - My Office 2016 Colorful
		public String[] SkinInfo1 {
			get {
				// Each call builds a new two-element array, so callers can modify the result
				// without affecting later reads.
				String[] returns = new String[2];
				// Index 0 holds the display name, index 1 the short description.
				returns[0] = "My Office 2016 Colorful";
				returns[1] = "my office 2016 colorful.";
				return returns;
			}
		}

		//Second Skin - My Office 2016 Dark
		public String[] SkinInfo2
		{
			get
			{
				String[] returns = new String[2];
				returns[0] = "My Office 2016 Dark";
				returns[1] = "my office 2016 dark.";
				return returns;
			}
		}
	}
}
