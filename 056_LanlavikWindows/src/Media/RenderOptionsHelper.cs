using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Windows;
using System.Windows.Interop;
using System.Windows.Media;

using System.Management;
using Microsoft.Win32;

namespace Lanlavik.Windows.Media
{
    /// <summary>
    /// Classe statique pour operations sur la section des rendus en WPF.
    /// </summary>
    public static class RenderOptionsHelper
    {
        /// <summary>
        /// A cache filled only after a parse succeeds. Failures are not cached, so the query is
        /// repeated.
        /// </summary>
        private static DateTime _videoControllerDriverDate;
        private static bool _videoControllerDriverDateLoaded = false;

        //La date de version requise pour le driver de la carte graphique
        /// <summary>
        /// Indique la date de version requise pour le driver de la carte graphique.
        /// </summary>
        public static readonly DateTime RequiredDriverDate = new DateTime(2004, 11, 1);

        /// <summary>
        /// Récupère le pallier du rendu en WPF
        /// </summary>
        /// <returns>
        /// Tier 0 = Tier 1 : Utilise le logiciel de rendu.
        /// Tier 1 = Tier 2 : Utilise partiellement le matériel avec quelques fonctionnalités graphiques.
        /// Tier 2 = Tier 3 : Utilise totalement le matériel avec la plupart des fonctionnalités graphiques.
        /// </returns>
        /// <remarks>
        /// Pour plus d'informations sur le Tier, se referer aux articles sur MSDN : <br />
        /// <br />
        /// http://msdn.microsoft.com/en-us/library/system.windows.media.rendercapability.tier.aspx <br />
        /// http://msdn.microsoft.com/en-us/library/ms742112.aspx <br />
        /// </remarks>
        public static int RenderTier
        {
            get
            {
                // RenderCapability.Tier keeps the tier in the high word, so shifting by 16 gives
                // 0, 1 or 2. For example, 0x00020000 becomes 2.
                return RenderCapability.Tier >> 16;
            }
        }

        /// <summary>
        /// Récupère la version de développement de DirectX
        /// </summary>
        public static string DevelopmentVersionDirectX
        {
            // Reads the "Version" value under HKLM DirectX and returns null if the key is missing.
            // The cast throws if the value is not a string.
            get
            {
                string appliedVersion = null;

                // Recuparation du registre
                RegistryKey localMachineKey = Registry.LocalMachine;
                try
                {
                    // Ouverture de la cle DirectX
                    RegistryKey directxKey = localMachineKey.OpenSubKey(@"SOFTWARE\Microsoft\DirectX", false);
                    if (directxKey != null)
                    {
                        // Recuperation de la valeur
                        appliedVersion = (string)directxKey.GetValue("Version");
                        // Fermeture de la cle
                        directxKey.Close();
                    }
                }
                catch
                {
                    // en cas d'erreur on relance l'exception
                    throw;
                }
                finally
                {
                    // Fermeture de la cle principale
                    localMachineKey.Close();
                }

                return appliedVersion;
            }
        }

        /// <summary>
        /// Retourne la date de version du driver associé à la carte graphique
        /// </summary>
        public static DateTime VideoControllerDriverDate()
        {
            // Only the first controller value is used, because LaunchQuery keeps the first value
            // of each property.
            if (!_videoControllerDriverDateLoaded)
            {
                string value = null;
                Dictionary<string, object> mesure = LaunchQuery(new string[] { "DriverDate" }, ClassWmi.Win32_VideoController);
                object driverDate = null;

                if (mesure.TryGetValue("DriverDate", out driverDate))
                {
                    // For example, "20041116000000.000000+000" gets "/" at index 6 and then index
                    // 4, which gives "2004/11/16". Inserting at the higher index first keeps the
                    // lower index valid.
                    value = driverDate.ToString();

                    if (!string.IsNullOrEmpty(value))
                    {

                        /* Permet d'avoir une date au format de
                             * server .NET ex :
                             * Sur le server : 20011115000000.000000+000
                             * Donc dans la machine virtual on passe à :
                             * 2001/11/15
                             * Sur le server : 20041116000000.000000+000
                             * Donc dans la machine virtual on passe à :
                             * 2004/11/16
                             */
                        value = value.Insert(6, "/").Insert(4, "/").Substring(0, 10);

                        // Parsing depends on the current culture, so a yyyy/MM/dd text may fail or
                        // be read differently under some cultures.
                        DateTime driverD = DateTime.Parse(value, CultureInfo.CurrentCulture);

                        //Donnée utilisée pour eviter de re calculer le driver de la carte graphique
                        _videoControllerDriverDate = driverD;
                        _videoControllerDriverDateLoaded = true;
                    }
                    else
                    {
                        throw new FormatException("Date du driver incorrect");
                    }
                }
                else
                {
                    // CheckDriverDate catches this exception type and treats it as "not
                    // compatible". Changing the type breaks that check.
                    throw new NullReferenceException("Date du driver manquante");
                }
            }

            return _videoControllerDriverDate;
        }

        //Retourne la version réel de DirectX
        /// <summary>
        /// Récupère la version courante de DirectX
        /// </summary>
        public static string RealVersionDirectX
        {
            get
            {
                return DevelopmentToRealVersionDirectX(DevelopmentVersionDirectX);
            }
        }

        /// <summary>
        /// Converti la version de DirectX de développement en version de DirectX réelle
        /// </summary>
        /// <param name="developmentVersion">
        /// Version de développement de DirectX (exemple : 5.05.01.2100)
        /// </param>
        /// <returns>
        /// La version de DirectX réelle (exemple : 5.0a)
        /// </returns>
        public static string DevelopmentToRealVersionDirectX(string developmentVersion)
        {
            // A null or empty argument falls back to the registry value.
            var version = String.IsNullOrEmpty(developmentVersion) ?
                DevelopmentVersionDirectX :
                developmentVersion;

            Hashtable appliedVersions = new Hashtable();
            appliedVersions.Add("4.02.0095", "1.0");
            appliedVersions.Add("4.03.00.1096", "2.0");
            appliedVersions.Add("4.04.0068", "3.0");
            appliedVersions.Add("4.04.0069", "3.0");
            appliedVersions.Add("4.04.00.0070", "3.0a");
            appliedVersions.Add("4.05.00.0155", "5.0");
            appliedVersions.Add("4.05.01.1600", "5.2");
            appliedVersions.Add("4.05.01.1998", "5.2");
            appliedVersions.Add("4.06.00.0318", "6.0");
            appliedVersions.Add("4.06.02.0436", "6.1");
            appliedVersions.Add("4.06.03.0518", "6.1a");
            appliedVersions.Add("4.07.00.0700", "7.0");
            appliedVersions.Add("4.07.00.0716", "7.0a");
            appliedVersions.Add("4.07.01.3000", "7.1");
            appliedVersions.Add("4.08.00.0400", "8.0");
            appliedVersions.Add("4.08.01.0881", "8.1");
            appliedVersions.Add("4.08.01.0810", "8.1");
            appliedVersions.Add("4.08.01.0901", "8.1a");
            appliedVersions.Add("4.08.02.0134", "8.2");
            appliedVersions.Add("4.09.00.0900", "9.0");
            appliedVersions.Add("4.09.0000.0900", "9.0");
            appliedVersions.Add("4.09.00.0901", "9.0a");
            appliedVersions.Add("4.09.0000.0901", "9.0a");
            appliedVersions.Add("4.09.00.0902", "9.0b");
            appliedVersions.Add("4.09.0000.0902", "9.0b");
            appliedVersions.Add("4.09.00.0903", "9.0c");
            appliedVersions.Add("4.09.0000.0903", "9.0c");
            appliedVersions.Add("4.09.00.0904", "9.0c");
            appliedVersions.Add("4.09.0000.0904", "9.0c");
            appliedVersions.Add("6.0.6000.16386", "10.0");
            appliedVersions.Add("6.0.6001.18000", "10.1");

            // Only exact matches are found. An unknown or null version makes the indexer return
            // null, and ToString then throws a NullReferenceException.
            return appliedVersions[version].ToString();
        }

        /// <summary>
        /// Retourne les informations via une wmiClass et les champs souhaités.
        /// </summary>
        /// <param name="fields">Noms des champs que l'on souhaite récupérer</param>
        /// <param name="wmiClass">WMIClass utilisée pour l'interrogation</param>
        private static Dictionary<string, object> LaunchQuery(string[] fields, ClassWmi wmiClass)
        {
            // Builds "SELECT a,b FROM class", with "*" when no fields are given. With several
            // instances, each property keeps the first instance's value.
            if (string.IsNullOrEmpty(wmiClass.ToString()))
                throw new System.ArgumentException("The WMI Class argument is not available", "wmiClass");

            // cration d'un requête basique 
            string propertys = "";
            if (fields != null)
            {
                for (int i = 0; i < fields.Length; i++)
                {
                    propertys += fields[i];
                    if (i < fields.Length - 1) propertys += ",";
                }
            }
            if (string.IsNullOrEmpty(propertys)) propertys = "*";

            WqlObjectQuery wb = new WqlObjectQuery("SELECT " + propertys + " FROM " + wmiClass.ToString());

            // transformation de la requête en requete executable (parse)
            ManagementObjectSearcher moq = new ManagementObjectSearcher(wb);

            // création du dictionnaire d'informations
            Dictionary<string, object> info = new Dictionary<string, object>();

            // execution de la requête 
            foreach (ManagementObject mo in moq.Get())
            {
                foreach (PropertyData pd in mo.Properties)
                {
                    if (!info.ContainsKey(pd.Name))
                        info.Add(pd.Name, pd.Value);
                }
            }

            return info;
        }

        /// <summary>
        /// Les informations systèmes importantes pour la suite
        /// </summary>
        public static Dictionary<string, object> ImportantInformations
        {
            get
            {
                Dictionary<string, object> value = new Dictionary<string, object>();
                Dictionary<string, object> mesure = new Dictionary<string, object>();

                mesure = LaunchQuery(new string[]
                { 
                    // System d'exploitation
                    "CSName",
                    "Caption",
                    "CSDVersion",
                    "TotalVisibleMemorySize"
                }, ClassWmi.Win32_OperatingSystem);
                // This throws if CSName is missing. Without the check below, adding it again would
                // throw a duplicate key error.
                value.Add("OperatingSystem_CSName", mesure["CSName"].ToString());
                foreach (var item in mesure)
                {
                    if (!item.Key.Equals("CSName"))
                    {
                        value.Add("OperatingSystem_" + item.Key, item.Value);
                    }
                }

                //DirectX    
                value.Add("DirectX", RealVersionDirectX);
                // The DirectX step above throws when the registry version is not in the table,
                // which aborts the whole collection.
                value.Add("RenderTier", RenderTier);

                // Carte graphique
                mesure = LaunchQuery(new string[]
                { 
                    "AdapterCompatibility",
                    "AdapterRAM",
                    "Name",
                    "DriverDate",
                    "DriverVersion",
                    "InstalledDisplayDrivers",
                    "VideoProcessor"
                }, ClassWmi.Win32_VideoController);
                foreach (var item in mesure)
                {
                    value.Add("VideoController_" + item.Key, item.Value);
                }
                mesure.Clear();

                // Processeurs
                mesure = LaunchQuery(new string[]
                { 
                    "MaxClockSpeed",
                    "Name",
                    "NumberOfCores"
                }, ClassWmi.Win32_Processor);
                foreach (var item in mesure)
                {
                    value.Add("Processor_" + item.Key, item.Value);
                }
                mesure.Clear();

                return value;
            }
        }

        /// <summary>
        /// Les informations systèmes de façon exhaustive
        /// </summary> 
        public static Dictionary<string, object> AllInformations
        {
            get
            {
                Dictionary<string, object> value = new Dictionary<string, object>();
                Dictionary<string, object> mesure = new Dictionary<string, object>();
                
                mesure = LaunchQuery(null, ClassWmi.Win32_OperatingSystem);
                value.Add("OperatingSystem_CSName", mesure["CSName"].ToString());
                foreach (var item in mesure)
                {
                    if (!item.Key.Equals("CSName"))
                    {
                        value.Add("OperatingSystem_" + item.Key, item.Value);
                    }
                }

                //DirectX    
                value.Add("DirectX", RealVersionDirectX);
                value.Add("RenderTier", RenderTier);

                // Carte graphique
                mesure = LaunchQuery(null, ClassWmi.Win32_VideoController);
                foreach (var item in mesure)
                {
                    value.Add("VideoController_" + item.Key, item.Value);
                }
                mesure.Clear();

                // Processeurs
                mesure = LaunchQuery(null, ClassWmi.Win32_Processor);
                foreach (var item in mesure)
                {
                    value.Add("Processor_" + item.Key, item.Value);
                }
                mesure.Clear();

                return value;
            }
        }

        #region Méthodes internes

        #region Matériel

        /// <summary>
        /// Méthode permettant de verifier la date du driver de l'ordinateur.
        /// </summary>
        /// <returns>
        /// Retourne Vrai si le driver correspond aux criteres minimum, 
        /// sinon retourne faux.
        /// </returns>
        private static bool CheckDriverDate()
        {
            // Only missing or empty dates are turned into false. Other failures, such as a
            // DateTime.Parse error, are still thrown.
            try
            {
                //Récupération de la date de version du driver
                DateTime s = VideoControllerDriverDate();

                //Comparaison des dates
                return s.CompareTo(RequiredDriverDate) >= 0;
            }
            catch (FormatException)
            {
                return false;
            }
            catch (NullReferenceException)
            {
                return false;
            }
        }

        /// <summary>
        /// Méthode permettant de vérifer que le matériel de l'ordinateur est suffisament bon.
        /// </summary>
        /// <returns>
        /// Retourne Vrai si le matériel (<see cref="RequiredDriverDate"/>) correspond aux criteres minimum, 
        /// sinon retourne faux.
        /// </returns>
        public static bool HardwareIsCompatible()
        {
            if (!CheckDriverDate())
            {
                return false;
            }

            return true;
        }
        #endregion

        #endregion

        #region Méthodes publics

        /// <summary>
        /// Méthode permettant de modifier le mode de rendu de l'application.
        /// </summary>
        /// <param name="window">Visual où le mode de rendu doit être changé</param>
        /// <param name="renderMode">Mode de rendu à appliquer (<see cref="ApplicationRenderMode" />)</param>
        public static void ModifyRenderMode(Visual window, ApplicationRenderMode renderMode)
        {
            // Needs a visual that is already shown in a window. Otherwise hwndSource is null and
            // the next line throws.
            HwndSource hwndSource = PresentationSource.FromVisual(window) as HwndSource;
            HwndTarget hwndTarget = hwndSource.CompositionTarget;

            switch (renderMode)
            {
                case ApplicationRenderMode.Default:
                    hwndTarget.RenderMode = RenderMode.Default;
                    break;
                case ApplicationRenderMode.Software:
                    hwndTarget.RenderMode = RenderMode.SoftwareOnly;
                    break;
                // Auto currently has the same effect as Default.
                case ApplicationRenderMode.Auto:
                    // Réinitialise le rendu de l'application en auto
                    hwndTarget.RenderMode = RenderMode.Default;
                    break;
            }
        }
        #endregion
    }
}
