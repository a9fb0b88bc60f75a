using System;
using System.ComponentModel;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Linq;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Configuration;
using Lanlavik.Data;
using Lanlavik.IO;
using Lanlavik.Progiciel.Configuration;
using Lanlavik.Progiciel.Data;
using Lanlavik.Progiciel.Licence.InternalProtection;
using Lanlavik.Progiciel.ServiceModel;
using InstalledLicenceBase = Lanlavik.Progiciel.Data.Licence.InstalledLicenceBase;

namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Static helpers over the current client context, setup parameters and cow.ini; every member
    /// reads global state on each call.
    /// </summary>
    public static class ApplicationHelper
    {
        #region Constantes

        private const string _sectionIsawin = "Isawin";
        private const string _sectionCfgi = "cfgi";
        private const string _clePathExeGcGi = "PathExeGcGi";
        private const string _clePathTemp = "PathTemp";

        #endregion

        #region Méthode publiques

        public static string ConstruireCheminBaseCommune()
        {
            // Only the file name part is decorated; the directory is restored below. Example:
            // "D:\data\ABC" under IS-CO gives "D:\data\CABCW".
            string NomBaseCommune = Path.GetFileName(ClientContext.Current.DataBaseName);

            // Any application name not listed leaves the file name unchanged, so the result is
            // then the database path itself.
            switch (((InstalledLicenceBase)ClientContext.Current.InstalledLicence).ApplicationName)
            {
                case "IS-CP":
                    {
                        NomBaseCommune = "B" + NomBaseCommune + "W";
                        break;
                    }
                case "IS-CO":
                    {
                        NomBaseCommune = "C" + NomBaseCommune + "W";
                        break;
                    }
                case "IS-GC":
                    {
                        NomBaseCommune = "B" + NomBaseCommune + "W";
                        break;
                    }
            }

            return Path.Combine(Path.GetDirectoryName(ClientContext.Current.DataBaseName), NomBaseCommune);
        }

        #endregion

        #region Méthode privées

        /// <summary>
        ///   Indique s'il s'agit d'un copmtabilite démarré en mode isawincompta live
        /// </summary>
        /// <returns></returns>
        public static bool EstTortaliaLive()
        {
            return ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.AF && ApplicationHelper.EstModeFAH;
        }

        /// <summary>
        ///   Indique s'il s'agit d'une session fermée ou si il existe une session en cours 
        /// </summary>
        /// <returns></returns>
        public static bool EstSessionFermee()
        {
            return EnumerableHelper.IsNullOrEmpty(ClientContext.Current.DataBaseName);
        }

        /// <summary>
        /// Indique si l'application a été démarrée en mode FAH
        /// </summary>
        public static bool EstModeFAH
        {
            get
            {
                // Either the setup configuration or the test-only simulation flag turns FAH mode
                // on.
                return ApplicationRules.EstConfigurationModeFAH(SetupParameters.Default.Client.ConfigurationTypeDefault) || EstSimulationModeFah;
            }
        }

        /// <summary>
        /// Indique si le mode FAH a été simulé par un flag passé sur la borne depuis la ligne de commande.
        /// </summary>
        private static bool EstSimulationModeFah
        {
            get
            {
                if (!_estSimuationModeFah.HasValue)
                {
                    // The flag is honoured only in a test environment, and the result is cached
                    // for the life of the process.
                    _estSimuationModeFah = CommandLineHelper.GetBooleanFlag(CstLigneCommandeTechnique.SIMULATIONCONTEXTFAH, false) && RuntimeEnvironmentHelper.IsTestEnvironment;
                }

                return _estSimuationModeFah ?? false;
            }
        }

        private static bool? _estSimuationModeFah;

        /// <summary>
        /// Retourne le mode de fonctionnement actuel
        /// </summary>
        public static ModeFonctionnementApplication ModeFonctionnement
        {
            get
            {
                return ApplicationRules.DonnerModeFonctionnementApplication(ClientContext.Current.InstalledLicence);
            }
        }

        /// <summary>
        /// Indique si les interop sont autorisées rapport au relatif mode ISAWINLIVE ou à un pb de licence
        /// </summary>
        public static bool EstInteropAutorise
        {
            get
            {
                // Interop is refused in FAH mode and when running inside the collaborative base
                // admin console.
                return !EstModeFAH && !EstAdminBaseCollaborative;
            }
        }

        /// <summary>
        /// Indique si l'application a été lancée depuis l'interface d'administration de la base collaborative (qui n'est ni une application de gestion comptable, ni de consultation des dossiers)
        /// Dans ce cas, la liste des interfaces disponibles (dans UIConfiguration) n'impose qu'on ait une licence(ce qui serait la limitation habituelle), et, surtout les relevés des démarrage ne sont pas pris en comptes (instanceguid non inscrit dans la table de dialogue commune)
        /// </summary>
        public static bool EstAdminBaseCollaborative
        {
            // Detected from the AppDomain name, so renaming that executable changes this result.
            get { return AppDomain.CurrentDomain.FriendlyName.Equals("CO.AdminBaseCollaborative.Console.exe", StringComparison.InvariantCultureIgnoreCase); }
        }

        /// <summary>
        /// Détermine si la machine est configuré comme poste employé comptable sans lancer d'exception s'il y a un problème de connexion
        /// Attention : il peut avoir une connection à la base SDC nécessaire en amont du lancement de cette méthode
        /// </summary>
        public static bool TryIsEmployeeMachine()
        {
            try
            {
                // Any failure, whether an error result or an exception, is logged and reported as
                // false rather than propagated.
                var isEmployeeMachine = InternalLicenceProvider.IsEmployeeMachine(true);
                //On teste les robustesse car ici la méthode retourne parfois null
                if (isEmployeeMachine.IsSuccess)
                {
                    return isEmployeeMachine.Value;
                }
                else
                {
                    Lanlavik.Diagnostics.Trace.Write("IsEmployeeMachine failed, violation messages : " + isEmployeeMachine.GetAllViolationMessages(), Lanlavik.Diagnostics.TraceLevel.Error);
                }
            }
            catch(Exception ex)
            {
                Lanlavik.Diagnostics.Trace.Write("Exception dans TryIsEmployeeMachine : " + ex.Message, Lanlavik.Diagnostics.TraceLevel.Error);
            }
            return false;
        }

        /// <summary>
        /// Indique si l'application est installée sur un poste monposte (le mode client/serveur n'est pas encore implémenté. Il le pourrait via :  InstallationParameters.Current.Client.DownloadServer.Equals("Remote")
        /// </summary>
        public static bool EstInstallationMonoposte
        {
            get
            {
                // A missing DownloadEnabled value means neither monoposte nor nomade.
                if (SetupParameters.Default.Client.DownloadEnabled != null)
                {
                    // Monoposte needs downloads enabled, a Local server and the Default
                    // notification mode; all three comparisons are case-sensitive.
                    if (SetupParameters.Default.Client.DownloadEnabled.Value == true && SetupParameters.Default.Client.DownloadServer.Equals("Local"))
                        return SetupParameters.Default.Client.NotificationMode.Equals("Default");
                }
                return false;
            }
        }

        /// <summary>
        /// Indique si l'application est installée sur un poste nomade. Plus précisément le client se charge des téléchargement sur un serveur local.
        /// </summary>
        public static bool EstInstallationNomade
        {
            get
            {
                if (SetupParameters.Default.Client.DownloadEnabled != null)
                {
                    // Nomade is the mirror case: downloads disabled, Local server and Client
                    // notification mode.
                    if (SetupParameters.Default.Client.DownloadEnabled.Value == false && SetupParameters.Default.Client.DownloadServer.Equals("Local"))
                        return SetupParameters.Default.Client.NotificationMode.Equals("Client");
                }
                return false;
            }
        }

        #endregion Méthode privées

        #region Chemins et dossiers

        /// <summary>
        /// chemin de l'application qui vient du cow.ini
        /// </summary>
        private static string _programPath;

        /// <summary>
        /// Initialise les chemins
        /// </summary>
        /// <param name="applicationProgramPath">ProgramPath depuis le cow.ini</param>
        /// <param name="interopDllPath">Chemin de la librairie d'interop si elle a pu être chargée</param>
        [EditorBrowsable(EditorBrowsableState.Never)]
        public static void InitializePaths(string applicationProgramPath, string interopDllPath)
        {
            if (!String.IsNullOrEmpty(interopDllPath))
            {
                // When the interop library was loaded, its folder takes precedence over the
                // ProgramPath from cow.ini.
                _programPath = Path.GetDirectoryName(interopDllPath);
            }
            else
            {
                _programPath = applicationProgramPath;
            }
        }

        /// <summary>
        /// Indique le chemin du dossier "Program" des applications
        /// </summary>
        public static string ProgramPath
        {
            get
            {
                // Null until InitializePaths runs, and every derived folder below depends on it.
                return _programPath;
            }
        }

        /// <summary>
        /// Chemin du répertoire de mise à jour exe
        /// <remarks>C:\gus\Program\maj</remarks>
        /// </summary>
        public static string CheminRepertoireMaj
        {
            get
            {
                return Path.Combine(ApplicationHelper.ProgramPath, "maj");
            }
        }

        public static string CheminRepertoireGen
        {
            get
            {
                return Path.Combine(ApplicationHelper.ProgramPath, "gen");
            }
        }

        /// <summary>
        /// Chemin du répertoire de mise à jour base
        /// * Indépendant du mode de fonctionnement
        /// * en mode FAH -> return "" car pas de base de donnée
        /// * return "ProgramPath\maj_ISACOpy"
        /// </summary>
        public static string CheminRepertoireMajBase
        {
            get
            {
                // An empty string, not null, is returned in FAH mode or without a database, so
                // callers must test for empty.
                string pathDossierMaj = String.Empty;
                
                if (!ApplicationHelper.EstModeFAH && !string.IsNullOrEmpty(ClientContext.Current.DataBaseName))
                {
                    //désolé de cette simplification brutale
                    string repertoireDossier = "maj_" + ClientContext.Current.DataBaseName.Split('\\').Last().Split('.').First();
                    pathDossierMaj = Path.Combine(ApplicationHelper.ProgramPath, repertoireDossier);
                }
                return pathDossierMaj;
            }
        }

        /// <summary>
        /// Retourne le chemin complet du répertoire Dossier passé en paramètre, relatif à l'application courante
        /// </summary>
        /// <param name="repertoireDossier"></param>
        /// <returns></returns>
        public static string ObtenirRepertoireDossier(string repertoireDossier)
        {
            // In FAH mode, GC mode or without a database the folder falls back to ProgramPath
            // instead of a per-dossier path.
            if (!ApplicationHelper.EstModeFAH && ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.GC && !string.IsNullOrEmpty(ClientContext.Current.DataBaseName))
            {
                return Path.Combine(Path.GetDirectoryName(ClientContext.Current.DataBaseName), repertoireDossier);
            }
            else
            {
                return ApplicationHelper.ProgramPath;
            }
        }

        /// <summary>
        /// Retourne le chemin complet du répertoire contenant les dossiers.
        /// </summary>
        /// <returns></returns>
        public static string ObtenirRepertoireDossiers()
        {
            if (!ApplicationHelper.EstModeFAH && ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.GC && !string.IsNullOrEmpty(ClientContext.Current.DataBaseName))
            {
                return Path.GetDirectoryName(ClientContext.Current.DataBaseName);
            }
            else
            {
                // The same conditions give an empty string here, not ProgramPath.
                return String.Empty;
            }
        }

        /// <summary>
        /// Répertoire Temp d'isacowt dans la section BellatroWin
        /// </summary>
        /// <returns></returns>
        public static string ObtenirRepertoireIsacowt()
        {
            return ObtenirValeurSectionCowIni(_sectionIsawin, _clePathTemp);
        }

        /// <summary> 
        /// Permet d'obtenir le chemin JRE courant dans l'installation GIFIN le chemin JRE se trouve la section cfgi dans la clé PathExeGcGi
        /// </summary>
        /// <returns></returns>
        public static string ObtenirRepertoireeExeGcGi()
        {
            return ObtenirValeurSectionCowIni(_sectionCfgi, _clePathExeGcGi);
        }

        /// <summary>
        /// Returns an empty string when cow.ini or the section is absent, and cow.ini is re-read
        /// from disk on every call.
        /// </summary>
        private static string ObtenirValeurSectionCowIni(string section, string cle)
        {
            string value = string.Empty;
            string cowIniPath = System.IO.Path.Combine(ApplicationHelper.ProgramPath, "cow.ini");
            if (File.Exists(cowIniPath))
            {
                IniDocument cowFile = new IniDocument(cowIniPath);
                IniSection iniSection = cowFile.Sections[section];
                if (iniSection != null)
                {
                    value = iniSection.GetValue(cle);
                }
            }
            return value;
        }

        #endregion
    }
}
