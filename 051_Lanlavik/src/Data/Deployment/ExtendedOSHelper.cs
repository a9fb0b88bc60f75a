using System;
using Lanlavik.Platform;

namespace Lanlavik.Data.Deployment
{
    /// <summary>
    /// Informations sur le système d'exploitation du poste utilisées par le déploiement.
    /// </summary>
    public static class ExtendedOSHelper
    {
        private static OSInformation _currentOSInfo;

        /// <summary>
        /// Système d'exploitation du poste, lu une fois.
        /// </summary>
        public static OSInformation CurrentOSInfo
        {
            get
            {
                if (_currentOSInfo == null)
                {
                    OSEnum os = OSHelper.OS;
                    _currentOSInfo = new OSInformation
                    {
                        OS = os,
                        NumVersion = OSHelper.OSVersion,
                        Platform = OSHelper.Platform,
                        ServicePack = Environment.OSVersion.ServicePack ?? string.Empty,
                        IsServerOS = os == OSEnum.W2K || os == OSEnum.W2K3 || os == OSEnum.WS2K8 || os == OSEnum.WS2K8_3264
                    };
                }
                return _currentOSInfo;
            }
        }

        /// <summary>
        /// Version du système suivie de son service pack, s'il y en a un.
        /// </summary>
        public static string GetCustomNumberVersion(OSInformation osInformation)
        {
            if (osInformation == null)
            {
                throw new ArgumentNullException(nameof(osInformation));
            }
            return string.IsNullOrEmpty(osInformation.ServicePack)
                ? osInformation.NumVersion
                : osInformation.NumVersion + " " + osInformation.ServicePack;
        }
    }
}
