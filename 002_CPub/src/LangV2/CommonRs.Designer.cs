namespace CPub.LangV2
{
  // 多语言资源访问类：各模块共用的文字
  [System.CodeDom.Compiler.GeneratedCode("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
  [System.Diagnostics.DebuggerNonUserCode]
  public class CommonRs
  {
    private static System.Resources.ResourceManager resourceMan;
    private static System.Globalization.CultureInfo resourceCulture;

    internal CommonRs()
    {
    }

    [System.ComponentModel.EditorBrowsable(System.ComponentModel.EditorBrowsableState.Advanced)]
    public static System.Resources.ResourceManager ResourceManager
    {
      get
      {
        if (resourceMan == null)
        {
          resourceMan = new System.Resources.ResourceManager("CPub.LangV2.CommonRs", typeof(CommonRs).Assembly);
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

    public static string C_Ah { get { return ResourceManager.GetString("C_Ah", resourceCulture); } }

    public static string C_capacity { get { return ResourceManager.GetString("C_capacity", resourceCulture); } }

    public static string C_ConnectFailed { get { return ResourceManager.GetString("C_ConnectFailed", resourceCulture); } }

    public static string C_ConnectNoneDev { get { return ResourceManager.GetString("C_ConnectNoneDev", resourceCulture); } }

    public static string C_Current { get { return ResourceManager.GetString("C_Current", resourceCulture); } }

    public static string C_DBFileUpdateFailed { get { return ResourceManager.GetString("C_DBFileUpdateFailed", resourceCulture); } }

    public static string C_Error { get { return ResourceManager.GetString("C_Error", resourceCulture); } }

    public static string C_NoExistFile { get { return ResourceManager.GetString("C_NoExistFile", resourceCulture); } }

    public static string C_NoneDev { get { return ResourceManager.GetString("C_NoneDev", resourceCulture); } }

    public static string C_OutOfRange { get { return ResourceManager.GetString("C_OutOfRange", resourceCulture); } }

    public static string C_Power { get { return ResourceManager.GetString("C_Power", resourceCulture); } }

    public static string C_Res { get { return ResourceManager.GetString("C_Res", resourceCulture); } }

    public static string C_SEQ_ErrorRegAdd_RTU { get { return ResourceManager.GetString("C_SEQ_ErrorRegAdd_RTU", resourceCulture); } }

    public static string C_SEQ_ErrorRegAddr_BRIMERIO { get { return ResourceManager.GetString("C_SEQ_ErrorRegAddr_BRIMERIO", resourceCulture); } }

    public static string C_SEQ_ErrorRegAddr_Failed { get { return ResourceManager.GetString("C_SEQ_ErrorRegAddr_Failed", resourceCulture); } }

    public static string C_SEQ_ErrorRegAddr_NGI { get { return ResourceManager.GetString("C_SEQ_ErrorRegAddr_NGI", resourceCulture); } }

    public static string C_SEQ_FileW { get { return ResourceManager.GetString("C_SEQ_FileW", resourceCulture); } }

    public static string C_SEQ_StepW { get { return ResourceManager.GetString("C_SEQ_StepW", resourceCulture); } }

    public static string C_Step { get { return ResourceManager.GetString("C_Step", resourceCulture); } }

    public static string C_SysTime { get { return ResourceManager.GetString("C_SysTime", resourceCulture); } }

    public static string C_TEMP_WD { get { return ResourceManager.GetString("C_TEMP_WD", resourceCulture); } }

    public static string C_Time { get { return ResourceManager.GetString("C_Time", resourceCulture); } }

    public static string C_TXCheckFailed { get { return ResourceManager.GetString("C_TXCheckFailed", resourceCulture); } }

    public static string C_TXCheckOK { get { return ResourceManager.GetString("C_TXCheckOK", resourceCulture); } }

    public static string C_Voltage { get { return ResourceManager.GetString("C_Voltage", resourceCulture); } }

    public static string C_Wh { get { return ResourceManager.GetString("C_Wh", resourceCulture); } }

    public static string FormConfigChl_CheckTJ { get { return ResourceManager.GetString("FormConfigChl_CheckTJ", resourceCulture); } }

    public static string FormHistory_mID_Delete_Click { get { return ResourceManager.GetString("FormHistory_mID_Delete_Click", resourceCulture); } }

    public static string FrameHostConnFailed { get { return ResourceManager.GetString("FrameHostConnFailed", resourceCulture); } }

    public static string HostViewICO { get { return ResourceManager.GetString("HostViewICO", resourceCulture); } }

    public static string HostViewList { get { return ResourceManager.GetString("HostViewList", resourceCulture); } }

    public static string NGIExp_Failed { get { return ResourceManager.GetString("NGIExp_Failed", resourceCulture); } }
  }
}
