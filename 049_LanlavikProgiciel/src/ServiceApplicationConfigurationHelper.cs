namespace Lanlavik.Progiciel
{
    using System;
    using System.IO;

    using Lanlavik.Diagnostics;
    using Lanlavik.Progiciel.Data.Domain;
    using Lanlavik.Progiciel.Domain;
    using Lanlavik.ServiceModel;
    using Lanlavik.Threading;

    /// <summary>
    /// Provides a collection of helper methods and properties
    /// to access some info on the current application server.
    /// </summary>
    public static class ServiceApplicationConfigurationHelper
    {
        /// <summary>
        /// Stays null until RefreshConfiguration runs; every getter below falls back to a default
        /// while it is null.
        /// </summary>
        internal static ServerConfiguration ServerConfiguration { get; set; }

        public static void RefreshConfiguration()
        {
            // Makes a service call, so it can throw if the service cannot be reached.
            ServerConfiguration = ServiceProviderHelper<IAuthenticationService>.Instance.GetServerConfiguration();
        }

        /// <summary>
        /// Gets the hosting type for the application.
        /// </summary>
        public static HostingType HostingType
        {
            get
            {
                if (ServerConfiguration == null)
                {
                    return HostingType.None;
                }

                return ServerConfiguration.HostingType;
            }
        }

        internal static bool IsFah
        {
            get
            {
                return HostingType == HostingType.ScalableFah || HostingType == HostingType.Fah;
            }
        }

        /// <summary>
        /// Each read calls the service and overwrites the cached flag, so this property is never
        /// served from the cache.
        /// </summary>
        public static bool HasServerInternetConnection
        {
            get
            {
                if (ServerConfiguration == null)
                {
                    return false;
                }

                ServerConfiguration.HasServerInternetConnection = ServiceProviderHelper<IAuthenticationService>.Instance.HasServerInternetConnexion();
                return ServerConfiguration.HasServerInternetConnection;
            }
        }

        /// <summary>
        /// Gets the base URL for the update of the client from outside services.
        /// </summary>
        public static string NewClientSetupUrlBase
        {
            get
            {
                if (ServerConfiguration == null)
                {
                    return string.Empty;
                }

                return ServerConfiguration.NewClientSetupUrlBase;
            }
        }

        public static int ServiceLayerRevision
        {
            get
            {
                if (ServerConfiguration == null)
                {
                    // -1 means the revision is unknown because no configuration has been loaded.
                    return -1;
                }

                return ServerConfiguration.ServiceLayerRevision;
            }
        }

        public static int BreakingServiceLayerRevision
        {
            get
            {
                if (ServerConfiguration == null)
                {
                    return -1;
                }

                return ServerConfiguration.BreakingServiceLayerRevision;
            }
        }

        /// <summary>
        /// Gets or sets the base version to use as update source.
        /// </summary>
        public static string CurrentBaseVersion
        {
            get
            {
                if (ServerConfiguration == null)
                {
                    return string.Empty;
                }

                return ServerConfiguration.CurrentBaseVersion;
            }

            // While no configuration has been loaded, writes are dropped without notice.
            set
            {
                if (ServerConfiguration != null)
                {
                    ServerConfiguration.CurrentBaseVersion = value;
                }
            }
        }

        public static bool UseEmbeddedSecurity { get; set; }

        /// <summary>
        /// <para>
        /// Determines if the application client uses a remote server or not - only valid on server side.
        /// A remote server is any server not on the same machine as the client.
        /// </para>
        /// </summary>
        public static bool IsUsingRemoteServices
        {
            // The services count as remote when the test file is absent from this machine. A
            // missing path or an I/O error gives false.
            get
            {
                bool result = false;

                // Test if the file exists
                if (ServerConfiguration != null && !string.IsNullOrEmpty(ServerConfiguration.LocalConnectionTestFile))
                {
                    try
                    {
                        result = !File.Exists(ServerConfiguration.LocalConnectionTestFile);
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine("Erreur lors de la detection des services : " + e.ToString());
                    }
                }

                return result;
            }
        }

        /// <summary>
        /// Null either means no configuration has been loaded or that the configuration sets no
        /// delay.
        /// </summary>
        public static int? MaintenanceMinTickDelay
        {
            get
            {
                if (ServerConfiguration == null)
                {
                    return null;
                }

                return ServerConfiguration.MaintenanceMinTickDelay;
            }

            set
            {
                if (ServerConfiguration != null)
                {
                    ServerConfiguration.MaintenanceMinTickDelay = value;
                }
            }
        }
    }
}
