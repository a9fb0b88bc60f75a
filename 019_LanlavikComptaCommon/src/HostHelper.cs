using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;

namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Class pour récupérer les informations des postes utilisateurs (ex : IpAdress...)
    /// </summary>
    public static class HostHelper
    {
        /// <summary>
        /// Nous permet de récupérer l'adresse IP du poste de l'utilisateur.
        /// </summary>
        public static string GetHostIPAddress()
        {
            string ipHostAddress = string.Empty; // Defaut
            // The host name is resolved through DNS, so this can be slow or throw when resolution
            // fails.
            IPHostEntry host = Dns.GetHostEntry(Dns.GetHostName());
            if (host != null)
            {
                // Only the first IPv4 address is used. A host with only IPv6 addresses yields an
                // empty string.
                var firstIpAdress = host.AddressList.FirstOrDefault(ip => ip.AddressFamily.Equals(AddressFamily.InterNetwork));
                if (firstIpAdress != null)
                {
                    ipHostAddress = firstIpAdress.ToString();
                }

            }

            return ipHostAddress;
        }

        /// <summary>
        /// Nous permet de récupérer le nom d'hôte du poste de l'utilisateur.
        /// </summary>
        public static string GetHostName()
        {
            return Dns.GetHostName();
        }

        /// <summary>
        /// Donne le nom de la machine (plus rapide que Dns.GetHostName).
        /// </summary>
        public static string GetMachineName()
        {
            return System.Environment.MachineName;
        }
    }
}
