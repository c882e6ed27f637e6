namespace CPubBattery
{
  // 多语言资源访问类
  [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
  [System.Diagnostics.DebuggerNonUserCode]
  public class LangMRs
  {
    private static System.Resources.ResourceManager resourceMan;
    private static System.Globalization.CultureInfo resourceCulture;

    internal LangMRs()
    {
    }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public static System.Resources.ResourceManager ResourceManager
    {
      get
      {
        if (resourceMan == null)
        {
          resourceMan = new System.Resources.ResourceManager("CPubBattery.LangMRs", typeof(LangMRs).Assembly);
        }
        return resourceMan;
      }
    }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public static System.Globalization.CultureInfo Culture
    {
      get { return resourceCulture; }
      set { resourceCulture = value; }
    }

    public static string CCol_ARange { get { return ResourceManager.GetString("CCol_ARange", resourceCulture); } }

    public static string CCol_ChlName { get { return ResourceManager.GetString("CCol_ChlName", resourceCulture); } }

    public static string CCol_DataFile { get { return ResourceManager.GetString("CCol_DataFile", resourceCulture); } }

    public static string CCol_FunMode { get { return ResourceManager.GetString("CCol_FunMode", resourceCulture); } }

    public static string CCol_ON { get { return ResourceManager.GetString("CCol_ON", resourceCulture); } }

    public static string CCol_OnTime { get { return ResourceManager.GetString("CCol_OnTime", resourceCulture); } }

    public static string CCol_PortName { get { return ResourceManager.GetString("CCol_PortName", resourceCulture); } }

    public static string CCol_ZTExp { get { return ResourceManager.GetString("CCol_ZTExp", resourceCulture); } }

    public static string FormConfigSoftware_btnDirDataFile_Click { get { return ResourceManager.GetString("FormConfigSoftware_btnDirDataFile_Click", resourceCulture); } }

    public static string FormConfigSoftware_CheckTJ { get { return ResourceManager.GetString("FormConfigSoftware_CheckTJ", resourceCulture); } }

    public static string FormConfigSoftware_CheckTJ2 { get { return ResourceManager.GetString("FormConfigSoftware_CheckTJ2", resourceCulture); } }

    public static string FormConfigSoftware_CheckTJ3 { get { return ResourceManager.GetString("FormConfigSoftware_CheckTJ3", resourceCulture); } }

    public static string FormConfigSoftware_CheckTJ4 { get { return ResourceManager.GetString("FormConfigSoftware_CheckTJ4", resourceCulture); } }

    public static string FrameHostConnFailed { get { return ResourceManager.GetString("FrameHostConnFailed", resourceCulture); } }

    public static string RDInterval_1 { get { return ResourceManager.GetString("RDInterval_1", resourceCulture); } }

    public static string RDInterval_2 { get { return ResourceManager.GetString("RDInterval_2", resourceCulture); } }

    public static string RDInterval_3 { get { return ResourceManager.GetString("RDInterval_3", resourceCulture); } }

    public static string RDInterval_4 { get { return ResourceManager.GetString("RDInterval_4", resourceCulture); } }

    public static string TfrmConfigSoftware_btnClearBufferClick { get { return ResourceManager.GetString("TfrmConfigSoftware_btnClearBufferClick", resourceCulture); } }

    public static string THostPage_ChkChlIsOK { get { return ResourceManager.GetString("THostPage_ChkChlIsOK", resourceCulture); } }
  }
}
