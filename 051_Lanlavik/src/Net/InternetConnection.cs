using System;
using System.Net.NetworkInformation;

namespace Lanlavik.Net
{
    /// <summary>
    /// Disponibilité de la connexion à internet du poste.
    /// </summary>
    public static class InternetConnection
    {
        private static readonly TimeSpan CacheDuration = TimeSpan.FromSeconds(30);
        private static readonly object _lock = new object();
        private static bool _lastResult;
        private static DateTime _lastCheck = DateTime.MinValue;

        /// <summary>
        /// Indique si le poste a une interface réseau active disposant d'une passerelle (route vers
        /// internet). Le résultat est gardé quelques secondes, sauf si <paramref name="forceCheck"/>.
        /// </summary>
        public static bool CheckInternetConnection(bool forceCheck = false)
        {
            lock (_lock)
            {
                if (forceCheck || DateTime.UtcNow - _lastCheck > CacheDuration)
                {
                    _lastResult = HasGatewayInterface();
                    _lastCheck = DateTime.UtcNow;
                }
                return _lastResult;
            }
        }

        private static bool HasGatewayInterface()
        {
            if (!NetworkInterface.GetIsNetworkAvailable()) return false;

            foreach (NetworkInterface networkInterface in NetworkInterface.GetAllNetworkInterfaces())
            {
                if (networkInterface.OperationalStatus != OperationalStatus.Up
                    || networkInterface.NetworkInterfaceType == NetworkInterfaceType.Loopback
                    || networkInterface.NetworkInterfaceType == NetworkInterfaceType.Tunnel)
                {
                    continue;
                }
                if (networkInterface.GetIPProperties().GatewayAddresses.Count > 0)
                {
                    return true;
                }
            }
            return false;
        }
    }
}
