/*
 * Gives typed access to the module's localized strings. Each static property passes its own name
 * as the key to the N1200.LangMRs resources of this assembly and uses Culture when it is set. One
 * ResourceManager is created on first use and shared by every property.
 */
namespace N1200
{
  // 多语言资源访问类
  [System.Diagnostics.DebuggerNonUserCode]
  internal class LangMRs
  {
    /// <summary>
    /// Stays null until the first string is read, then is created by the ResourceManager getter.
    /// </summary>
    private static System.Resources.ResourceManager resourceMan;
    /// <summary>
    /// When this is null, GetString uses the current UI culture.
    /// </summary>
    private static System.Globalization.CultureInfo resourceCulture;

    /// <summary>
    /// All members are static, so no instance is needed.
    /// </summary>
    internal LangMRs()
    {
    }

    public static System.Resources.ResourceManager ResourceManager
    {
      get
      {
        if (resourceMan == null)
        {
          // The base name must match the embedded resource name, or GetString throws
          // MissingManifestResourceException.
          resourceMan = new System.Resources.ResourceManager("N1200.LangMRs", typeof(LangMRs).Assembly);
        }
        return resourceMan;
      }
    }

    public static System.Globalization.CultureInfo Culture
    {
      get { return resourceCulture; }
      // Setting this changes the lookup for every property read afterwards.
      set { resourceCulture = value; }
    }

    /// <summary>
    /// GetString returns null when the key is missing from the resources.
    /// </summary>
    public static string FormConfigSoftware_btnDirDataFile_Click { get { return ResourceManager.GetString("FormConfigSoftware_btnDirDataFile_Click", resourceCulture); } }

    public static string FormConfigSoftware_CheckTJ2 { get { return ResourceManager.GetString("FormConfigSoftware_CheckTJ2", resourceCulture); } }

    public static string FormConfigSoftware_CheckTJ3 { get { return ResourceManager.GetString("FormConfigSoftware_CheckTJ3", resourceCulture); } }

    public static string FormDevOption_PutOK { get { return ResourceManager.GetString("FormDevOption_PutOK", resourceCulture); } }

    public static string FrameHostPage_C_AvgValue { get { return ResourceManager.GetString("FrameHostPage_C_AvgValue", resourceCulture); } }

    public static string FrameHostPage_C_ChlMax { get { return ResourceManager.GetString("FrameHostPage_C_ChlMax", resourceCulture); } }

    public static string FrameHostPage_C_ChlMaxValue { get { return ResourceManager.GetString("FrameHostPage_C_ChlMaxValue", resourceCulture); } }

    public static string FrameHostPage_C_ChlMin { get { return ResourceManager.GetString("FrameHostPage_C_ChlMin", resourceCulture); } }

    public static string FrameHostPage_C_ChlMinValue { get { return ResourceManager.GetString("FrameHostPage_C_ChlMinValue", resourceCulture); } }

    public static string FrameHostPage_RefrashRDZT { get { return ResourceManager.GetString("FrameHostPage_RefrashRDZT", resourceCulture); } }

    public static string FrameHostPage_lblTitle { get { return ResourceManager.GetString("FrameHostPage_lblTitle", resourceCulture); } }

    public static string FrameHostPageMain_DataFile_Click2 { get { return ResourceManager.GetString("FrameHostPageMain_DataFile_Click2", resourceCulture); } }

    public static string TChlPageTXErr_WaitTime { get { return ResourceManager.GetString("TChlPageTXErr_WaitTime", resourceCulture); } }

    public static string THostObj_Connect { get { return ResourceManager.GetString("THostObj_Connect", resourceCulture); } }

    public static string TfrmConfigSoftware_btnClearBufferClick { get { return ResourceManager.GetString("TfrmConfigSoftware_btnClearBufferClick", resourceCulture); } }
  }
}
