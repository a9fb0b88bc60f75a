using System;
using IR = Lanlavik.Runtime.Remoting;
using IPF = Lanlavik.Platform;

namespace Lanlavik.CFGIP.Common.Remoting
{
  /// <summary>
  /// Helper du remoting des sites distants
  /// </summary>
  public static class RemotingHelper
  {
    /// <summary>
    /// Active la prise en compte du DPI du processus appelant si le système le permet
    /// </summary>
    /// <param name="manager">le gestionnaire de remoting</param>
    public static void MajIsCallingProcessDpiAwarenessSiPossible(this IR.IRemotingManager manager)
    {
      // Only the concrete remoting manager exposes this property; other implementations are left
      // as they are.
      IR.RemotingManager rm = manager as IR.RemotingManager;
      if (rm == null)
        return;

      // Systems listed here keep default DPI behaviour and the flag is never set on them.
      if ((IPF.OSHelper.OS == IPF.OSEnum.W2K) || (IPF.OSHelper.OS == IPF.OSEnum.W2K3)
         || (IPF.OSHelper.OS == IPF.OSEnum.WinNT) || (IPF.OSHelper.OS == IPF.OSEnum.WinVis)
         || (IPF.OSHelper.OS == IPF.OSEnum.WS2K8) || (IPF.OSHelper.OS == IPF.OSEnum.WSXP)
         || (IPF.OSHelper.OS == IPF.OSEnum.Win7) || (IPF.OSHelper.OS == IPF.OSEnum.WS2K8_3264))
        return;
      try
      {
        // Setting the flag loads a native library; when it is missing the call is ignored.
        rm.IsCallingProcessDpiAwareness = true;
      }
      catch (DllNotFoundException)
      { }
    }
  }
}
