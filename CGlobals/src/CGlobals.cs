/*
 * Holds fixed Windows registry key paths for three settings areas. Each area is given twice: as a
 * full path that starts with the HKEY_CURRENT_USER hive, and as the same path relative to that
 * hive. The values never change after construction.
 */
namespace CGlobals {
  public class CGlobals {
    public CGlobals(){}
    private string _regKeys = "HKEY_CURRENT_USER\\Software\\MX_EU_CSEditor";
    private string _subKeys = "Software\\MX_EU_CSEditor";
    private string _regPKeys = "HKEY_CURRENT_USER\\Software\\MX_EU_Player";
    private string _subPKeys = "Software\\MX_EU_Player";
    private string _regSKeys = "HKEY_CURRENT_USER\\Software\\MX_EU_StandaloneEditor";
    private string _subSKeys = "Software\\MX_EU_StandaloneEditor";

    /// <summary>
    /// Each Reg/Sub pair names the same key, so the Sub form suits calls made against an already
    /// opened current-user root.
    /// </summary>
    public string RegKeys { get { return _regKeys; } }
    public string SubKeys { get { return _subKeys; } }
    public string RegPKeys { get { return _regPKeys; } }
    public string SubPKeys { get { return _subPKeys; } }
    public string RegSKeys { get { return _regSKeys; } }
    public string SubSKeys { get { return _subSKeys; } }
  }
}
