/*
 * Static helpers that give DevExpress and WinForms controls a common look and behaviour: Tahoma 9
 * fonts, light grey even rows, no sorting, filtering or column menus, set column alignment,
 * toolbar caption style and a locked bar manager. It also converts between bool and bar item
 * visibility, and reads numbers from text and spin editors with a fallback value. Private helpers
 * build a per-name INI file under the application's Config folder and read or write column widths
 * in it. The grid helpers take either a TreeList or a GridView as an object and log a debug
 * message for any other type.
 */
using System;

using System.Windows.Forms; 

using DevExpress.Utils;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using DevExpress.XtraTreeList;
using DevExpress.XtraTreeList.Columns;
using DevExpress.XtraBars;
using DevExpress.XtraEditors;

using FenveDor;
using CSTX;

namespace CPub
{
	/// <summary>
	/// TAppDevExpress 
	/// DevExpress 控件的常用设置函数.
	/// </summary>
	public static class TAppDevExpress
	{
		/// <summary>
		/// true maps to Always and false to Never; no other visibility state is ever produced.
		/// </summary>
		public static DevExpress.XtraBars.BarItemVisibility DevBoolToVisible(bool AValue) {
			if (AValue) { 
				return BarItemVisibility.Always;
			}
			return BarItemVisibility.Never;
		}

		
		/// <summary>
		/// Only Always counts as visible; Never, OnlyInCustomizing and OnlyInRuntime all return
		/// false, so a round trip through DevBoolToVisible is exact only for Always and Never.
		/// </summary>
		public static bool DevVisibleToBool(DevExpress.XtraBars.BarItemVisibility AValue) {
			if (AValue == DevExpress.XtraBars.BarItemVisibility.Always)
				return true;
			return false;
		}

		//设置默认的字体文件 字体和尺寸 使用
		private const int CFontSize = 9;
		private const string CFontName = "Tahoma";
		private const string CCultureInfo = "zh-CHS";
		
		public static void PutDefaultFont()
		{
	    	// Each of the four DevExpress-wide defaults is given its own new Font object rather
	    	// than one shared instance.
	    	DevExpress.Utils.AppearanceObject.DefaultFont = new System.Drawing.Font(CFontName,CFontSize);
		    DevExpress.XtraEditors.WindowsFormsSettings.DefaultFont = new System.Drawing.Font(CFontName,CFontSize);
   			DevExpress.XtraEditors.WindowsFormsSettings.DefaultMenuFont = new System.Drawing.Font(CFontName,CFontSize);
   			DevExpress.XtraEditors.WindowsFormsSettings.DefaultPrintFont = new System.Drawing.Font(CFontName,CFontSize);
		}

		
		/// <summary>
		/// Walks the control tree: a Label gets the font directly, a SimpleButton gets it through
		/// Appearance, and any child with children of its own is visited again with AIsGroup true,
		/// so nested panels and group boxes are covered.
		/// </summary>
		public static void PutDefaultFontStdCtontrol(Control AForm, bool AIsGroup = false)
		{
            if (AIsGroup && (AForm.Controls.Count == 0))
                return;
            for (int i = 0; i < AForm.Controls.Count; i++)
            {
                Control TmpCtrl = AForm.Controls[i];
                if (TmpCtrl is Label)
                {
                    TmpCtrl.Font = new System.Drawing.Font(CFontName, CFontSize);
                }
                else if (TmpCtrl is DevExpress.XtraEditors.SimpleButton)
                {
                    ((DevExpress.XtraEditors.SimpleButton)TmpCtrl).Appearance.Font = new System.Drawing.Font(CFontName, CFontSize);
                }
                // The recursion runs for every control type, not only containers, whenever the
                // control has children.
                if (TmpCtrl.Controls.Count > 0)
                {
                    TAppDevExpress.PutDefaultFontStdCtontrol(TmpCtrl, true);
                }
            }
		}

		
		public static void PutEvenRowColor(GridView AObj)
		{
            // ARGB 255,240,240,240 is an opaque light grey; it is drawn only because the next line
            // enables even-row appearance.
            AObj.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(255,240,240,240);
            AObj.OptionsView.EnableAppearanceEvenRow = true;
		}

        public static void PutEvenRowColor(TreeList AObj)
        {
            AObj.Appearance.EvenRow.BackColor = System.Drawing.Color.FromArgb(255,240,240,240);
            AObj.OptionsView.EnableAppearanceEvenRow = true;
        }

        //在操作列的时候，禁用排序功能。
        public static void DisabledGridSort(Object ACtrl)
        {
            // A null ACtrl fails both type tests and lands in the else branch, as does any other
            // type, even though the message mentions only null.
            if (ACtrl is TreeList){
                (ACtrl as TreeList).OptionsCustomization.AllowSort = false;
            } else if (ACtrl is GridView){
                (ACtrl as GridView).OptionsCustomization.AllowSort = false;
            }else{
                G_DebugInfo.MyDebugOutputString("DisabledGridSort:ACtrl=null");
            }
        }

        //初始化 TreeList GridView 的菜单和过滤设置。
        public static void InitGrid(Object ACtrl) 
        {
            // Same type dispatch as DisabledGridSort: column and footer menus and the filter UI
            // are switched off for either control type.
            if (ACtrl is TreeList){
                TreeList tmpTreeList = ACtrl as TreeList;
                tmpTreeList.OptionsMenu.EnableColumnMenu = false;
                tmpTreeList.OptionsMenu.EnableFooterMenu = false;
                tmpTreeList.OptionsCustomization.AllowFilter = false;
            }else if(ACtrl is GridView){
                GridView tmpTreeList = ACtrl as GridView;
                tmpTreeList.OptionsMenu.EnableColumnMenu = false;
                tmpTreeList.OptionsMenu.EnableFooterMenu = false;
                tmpTreeList.OptionsCustomization.AllowFilter = false;
            }else{
                G_DebugInfo.MyDebugOutputString("InitGrid:ACtrl=null");
            }
        }

		/// <summary>
		/// AFX 1 centres only the header text, 2 right-aligns (Far) the cell text, and any other
		/// value resets cell alignment to Default while leaving the header unchanged; ACol must be
		/// a valid index into Columns.
		/// </summary>
		public static void SetColAlignment(GridView AGrid, int ACol, int AFX)
		{
			if (AFX == 1)
			{
                AGrid.Columns[ACol].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			}
			else if(AFX == 2)
			{
                AGrid.Columns[ACol].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			}
			else
			{
                AGrid.Columns[ACol].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Default;
			}
		}

		/// <summary>
		/// Same AFX mapping as the GridView overload, applied to TreeList columns.
		/// </summary>
		public static void SetColAlignment(TreeList ACtrl, int ACol, int AFX)
		{
			if (AFX == 1)
			{
                ACtrl.Columns[ACol].AppearanceHeader.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Center;
			}
			else if(AFX == 2)
			{
                ACtrl.Columns[ACol].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Far;
			}
			else
			{
                ACtrl.Columns[ACol].AppearanceCell.TextOptions.HAlignment = DevExpress.Utils.HorzAlignment.Default;
			}
		}
		
		public static void PutdxBarImgTxt(DevExpress.XtraBars.Bar AToolBar, bool AVisibleText)
		{
			// Every persisted link gets the same style: AVisibleText true shows caption with
			// glyph, false goes back to the Standard paint style.
			for(int i=0;i<AToolBar.LinksPersistInfo.Count;i++)
			{
				if (AVisibleText)
				{
                    AToolBar.LinksPersistInfo[i].UserPaintStyle = BarItemPaintStyle.CaptionGlyph;
				}
				else
				{
                    AToolBar.LinksPersistInfo[i].UserPaintStyle = BarItemPaintStyle.Standard;
				}
			}
		}

		/// <summary>
		/// 初始化 DevExpress.XtraBars.BarManager 工具栏 主要是参数属性设置
		/// </summary>
		public static void InitBarManager(DevExpress.XtraBars.BarManager ACtrl)
		{
			// Stops runtime customization, moving bars, the quick-customize menu and the
			// right-click toolbar list.
			ACtrl.AllowCustomization = false;
			ACtrl.AllowMoveBarOnToolbar = false;
			ACtrl.AllowQuickCustomization = false;
			ACtrl.AllowShowToolbarsPopup = false;
		}

		public static void MgrGridSetting(bool ARead, System.Object AGrid, string AFormName)
		{
		}
		
		//本地的获取 INI 的路径地址。
		private static string _GetConfigFile(string AName)
		{
			// "Config" is appended directly to the application path, and the folder is created if
			// it is missing; e.g. AName "Main" gives ...Config\Main.ini.
			string Result = PublicSys.afxGetAppPath() + "Config";
			PublicSys.ForceDirectories(Result);
			// Result always ends in "Config" at this point, so the backslash is added on every
			// call.
			if (Result[Result.Length-1] != '\\')
			{
				Result += "\\";
			}
			return Result + AName + ".ini";
		}
		
		//本地化 以AName为 INI 文件名，创建 INI 文件
		private static TIniFile _CreateINI(string AName)
		{
			// Each call opens a new TIniFile on the path built by _GetConfigFile.
			return new TIniFile( _GetConfigFile(AName) );
		}

		//读取或保存列宽到 INI 中。
		private static void MgrColumnSetting(bool ARead, GridColumn AColumn, TIniFile AINI)
		{
			// On read the current width is the default, so a missing key keeps it, and a negative
			// stored value is ignored; the section is the column Name and the key is "Width".
			if (ARead)
			{
				int n = AColumn.Width;
				n = AINI.ReadInt(AColumn.Name, "Width", n);
				if (n >= 0)
				{
					AColumn.Width = n;
				}
			}
			else
			{
				AINI.WriteInt(AColumn.Name, "Width", AColumn.Width);
			}
		}
		
		private static void MgrColumnSetting(bool ARead, TreeListColumn AColumn, TIniFile AINI)
		{
			if (ARead)
			{
				// Same read and write rules as the GridColumn overload, for TreeList columns.
				int n1 = AINI.ReadInt(AColumn.Name, "Width", AColumn.Width );
				if (n1 >= 0)
				{
					AColumn.Width = n1;
				}
			}
			else
			{
				AINI.WriteInt(AColumn.Name, "Width", AColumn.Width);
			}
		}

		public static void PutEditValue(double AValue, DevExpress.XtraEditors.TextEdit ACtrl, int dXsw = -1)
		{
			// dXsw zero or below writes the full ToString text; a positive value rounds to that
			// many decimal places first, e.g. 3.14159 with 2 gives "3.14".
			if ( dXsw <= 0 ) {
				ACtrl.Text = AValue.ToString();
			} else {
				ACtrl.Text = Math.Round(AValue,dXsw).ToString();
			}
		}

		/// <summary>
		/// Extension method: it parses the Text of a TextEdit or TextBox through StrToFloatDef with
		/// ADefaultValue as the fallback, and returns ADefaultValue (-99 unless given) for any
		/// other control type.
		/// </summary>
		public static double GetEdtValue(this System.Windows.Forms.Control ACtrl, double ADefaultValue = -99)
		{
			if ( ACtrl is DevExpress.XtraEditors.TextEdit ) {
				return PublicSys.StrToFloatDef(((DevExpress.XtraEditors.TextEdit)ACtrl).Text, ADefaultValue);
			} else if ( ACtrl is System.Windows.Forms.TextBox ) {
				return PublicSys.StrToFloatDef(((System.Windows.Forms.TextBox)ACtrl).Text, ADefaultValue);
			}
			return ADefaultValue;
		}

		/// <summary>
		/// Integer version of GetEdtValue with the same control types and default, but not an
		/// extension method.
		/// </summary>
		public static int GetEdtValueInt(System.Windows.Forms.Control ACtrl, int ADefaultValue = -99)
		{
			if ( ACtrl is DevExpress.XtraEditors.TextEdit ) {
				return PublicSys.StrToIntDef(((DevExpress.XtraEditors.TextEdit)ACtrl).Text, ADefaultValue);
			} else if ( ACtrl is System.Windows.Forms.TextBox ) {
				return PublicSys.StrToIntDef(((System.Windows.Forms.TextBox)ACtrl).Text, ADefaultValue);
			}
			return ADefaultValue;
		}
		
		public static double SpinEditToFloat(DevExpress.XtraEditors.SpinEdit ACtrl)
		{
			// SpinEdit.Value is a decimal, converted to double here.
			return Convert.ToDouble(ACtrl.Value);
		}

		public static int SpinEditToInt(this DevExpress.XtraEditors.SpinEdit ACtrl)
		{
			// Convert.ToInt32 on a decimal rounds to the nearest even integer, so 2.5 gives 2 and
			// 3.5 gives 4.
			return Convert.ToInt32(ACtrl.Value);
		}
		
		public static void LabelTextAddStr(Control ACtrl, string AddText)
		{
			// Appends to a DevExpress LabelControl or a WinForms Label; any other control is left
			// unchanged.
			if ( ACtrl is LabelControl ) {
				((LabelControl)ACtrl).Text = ((LabelControl)ACtrl).Text + AddText;
			} else if(ACtrl is Label ) {
				((Label)ACtrl).Text = ((Label)ACtrl).Text + AddText;
			}
		}
	}
}
