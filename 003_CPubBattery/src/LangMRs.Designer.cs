namespace CPubBattery
{
  // 多语言资源访问类
  [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
  [System.Diagnostics.DebuggerNonUserCode]
  internal class LangMRs
  {
    private static System.Resources.ResourceManager resourceMan;
    private static System.Globalization.CultureInfo resourceCulture;

    internal LangMRs()
    {
    }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    internal static System.Resources.ResourceManager ResourceManager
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
    internal static System.Globalization.CultureInfo Culture
    {
      get { return resourceCulture; }
      set { resourceCulture = value; }
    }

    internal static string CCol_ARange { get { return ResourceManager.GetString("CCol_ARange", resourceCulture); } }

    internal static string CCol_ChlName { get { return ResourceManager.GetString("CCol_ChlName", resourceCulture); } }

    internal static string CCol_DataFile { get { return ResourceManager.GetString("CCol_DataFile", resourceCulture); } }

    internal static string CCol_FunMode { get { return ResourceManager.GetString("CCol_FunMode", resourceCulture); } }

    internal static string CCol_ON { get { return ResourceManager.GetString("CCol_ON", resourceCulture); } }

    internal static string CCol_OnTime { get { return ResourceManager.GetString("CCol_OnTime", resourceCulture); } }

    internal static string CCol_PortName { get { return ResourceManager.GetString("CCol_PortName", resourceCulture); } }

    internal static string CCol_ZTExp { get { return ResourceManager.GetString("CCol_ZTExp", resourceCulture); } }

    internal static string FormConfigSoftware_btnDirDataFile_Click { get { return ResourceManager.GetString("FormConfigSoftware_btnDirDataFile_Click", resourceCulture); } }

    internal static string FormConfigSoftware_CheckTJ { get { return ResourceManager.GetString("FormConfigSoftware_CheckTJ", resourceCulture); } }

    internal static string FormConfigSoftware_CheckTJ2 { get { return ResourceManager.GetString("FormConfigSoftware_CheckTJ2", resourceCulture); } }

    internal static string FormConfigSoftware_CheckTJ3 { get { return ResourceManager.GetString("FormConfigSoftware_CheckTJ3", resourceCulture); } }

    internal static string FormConfigSoftware_CheckTJ4 { get { return ResourceManager.GetString("FormConfigSoftware_CheckTJ4", resourceCulture); } }

    internal static string FrameHostConnFailed { get { return ResourceManager.GetString("FrameHostConnFailed", resourceCulture); } }

    internal static string RDInterval_1 { get { return ResourceManager.GetString("RDInterval_1", resourceCulture); } }

    internal static string RDInterval_2 { get { return ResourceManager.GetString("RDInterval_2", resourceCulture); } }

    internal static string RDInterval_3 { get { return ResourceManager.GetString("RDInterval_3", resourceCulture); } }

    internal static string RDInterval_4 { get { return ResourceManager.GetString("RDInterval_4", resourceCulture); } }

    internal static string TfrmConfigSoftware_btnClearBufferClick { get { return ResourceManager.GetString("TfrmConfigSoftware_btnClearBufferClick", resourceCulture); } }

    internal static string THostPage_ChkChlIsOK { get { return ResourceManager.GetString("THostPage_ChkChlIsOK", resourceCulture); } }
  }
}
