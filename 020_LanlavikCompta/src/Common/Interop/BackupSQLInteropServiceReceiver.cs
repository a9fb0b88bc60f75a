/*
 * Handles the "BackupSQL" command from the native side. It asks IBackupSQLService to install the
 * SQL backup, and when that call reports that the agent exists, it registers a daily Windows
 * scheduled task through schtasks. Progress lines come from application resources and are joined
 * with "\n" into e.Result. On any violation, e.BusinessResult receives the result and each
 * violation message is appended. InstallerTachePlanifieeBakcupSQL fills its own BusinessResult and
 * stops at the first failed check.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Text;
using Lanlavik.Compta.Common.EntitiesClients.Catalogue;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.IO;
using Lanlavik.Platform;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.Interop
{
    /// <summary>
    /// Service de la sauvegarde SQL
    /// </summary>
    public class BackupSQLInteropServiceReceiver : CONativeObjectBase
    {
        /// <summary>
        /// Name of the scheduled task checked by ExistWindowsTask; the /tn argument passed to
        /// schtasks repeats this same name as a literal, so both must change together.
        /// </summary>
        private static string IW_SAVEALLBDD = "IW_SaveAllBdd";

        /// <summary>
        /// Constructeur
        /// </summary>
        public BackupSQLInteropServiceReceiver()
            : base()
        {

        }

        /// <summary>
        /// Processus d'analyse des paramètres de lancement
        /// </summary>
        /// <param name="sender">Emitter</param>
        /// <param name="e">Données passées en arguments</param>
        protected override void CallFromNativeWorld(object sender, Lanlavik.ComponentModel.CallBackEventArgs e)
        {
            // The comparison ignores case; any other command leaves e untouched.
            if (string.Equals(e.Command, "BackupSQL", StringComparison.OrdinalIgnoreCase))
            {
                // Stays null until the service sets it; reading .Value on a null value throws
                // InvalidOperationException, which the catch below turns into an unexpected-error
                // violation.
                Nullable<bool> backupSQLAgentExist = null;
                string connectionString = null;
                BusinessResult result = new BusinessResult();
                string resultatMessage = "";
                try
                {
                    resultatMessage += Lanlavik.ApplicationResources.Instance.GetString("Common.BackupSQL.InstallationDebut") + "\n";
                    // All three arguments are passed by ref and filled by the service: the
                    // connection string, the agent flag and the result.
                    ServiceProviderHelper<IBackupSQLService>.Instance.InstallerBackupSQL(ref connectionString, ref backupSQLAgentExist, ref result);
                    if (!result.HasViolations())
                    {
                        // When the agent is absent, only an informational line is added and no
                        // scheduled task is created.
                        if (!backupSQLAgentExist.Value)
                        {
                            resultatMessage += Lanlavik.ApplicationResources.Instance.GetString("Common.BackupSQL.InstallationJOBSQL") + "\n";
                        }
                        else if (backupSQLAgentExist.Value)
                        {
                            // The out parameter replaces result with the helper's new
                            // BusinessResult; the previous one had no violations, so nothing is
                            // lost.
                            InstallerTachePlanifieeBakcupSQL(connectionString, out result);
                            if (!result.HasViolations())
                            {
                                resultatMessage += Lanlavik.ApplicationResources.Instance.GetString("Common.BackupSQL.InstallationTachePlanifiee") + "\n";
                            }
                        }
                    }
                }
                catch (Exception cpe)
                {
                    // The exception message becomes a single error violation, so the reporting
                    // below handles it like any other failure.
                    BusinessResultHelperCompta.AddViolation(ref result, BusinessErrorKindsCompta.Common.ErreurInattendue, BusinessViolationLevel.Error, cpe.Message);
                }
                if (result.HasViolations())
                {
                    e.BusinessResult = result;
                    resultatMessage += Lanlavik.ApplicationResources.Instance.GetString("Common.BackupSQL.InstallationErreur") + "\n";

                    foreach (BusinessViolation br in result.AllViolations())
                    {
                        resultatMessage += br.Message + "\n";
                    }
                }
                else
                {
                    resultatMessage += Lanlavik.ApplicationResources.Instance.GetString("Common.BackupSQL.IntallationTerminee") + "\n";
                }
                // Set on both success and failure, so the caller always receives the full progress
                // text.
                e.Result = resultatMessage;
            }
        }
        /// <summary>
        /// Installer la tache planifiée de la sauvegarde
        /// </summary>
        /// <param name="connectionString">Chaine de connexion à la base.</param>
        /// <param name="br">BusinessResult</param>
        private static void InstallerTachePlanifieeBakcupSQL(String connectionString, out BusinessResult br)
        {
            br = new BusinessResult();
            try
            {
                // An existing task with the same name is reported as an error rather than
                // overwritten.
                if (WindowTaskManager.ExistWindowsTask(IW_SAVEALLBDD))
                {
                    BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Common.ErreurTachePlanifieeDejaExistante, BusinessViolationLevel.Error, CommonErrorsCodes.ErreurTachePlanifieeDejaExistante);
                    return;
                }
                //récupérer le chemin d'installation de IM.Application
                String imApplicationPath = Assembly.GetExecutingAssembly().Location;
                // Each Remove cuts the path at its last backslash: C:\X\Bin\a.dll becomes
                // C:\X\Bin, then C:\X, and the next lines turn it into C:\X\IM.Application.
                imApplicationPath = imApplicationPath.Remove(
                    imApplicationPath.LastIndexOf("\\"), imApplicationPath.Length - imApplicationPath.LastIndexOf("\\"));
                imApplicationPath = imApplicationPath.Remove(imApplicationPath.LastIndexOf("\\"), imApplicationPath.Length - imApplicationPath.LastIndexOf("\\"));
                imApplicationPath += "\\IM.Application";
                // A path starting with two backslashes is a UNC share and is rejected.
                if (imApplicationPath.IndexOf("\\\\") == 0)
                {
                    BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Common.ErreurInstallUNC, BusinessViolationLevel.Error, CommonErrorsCodes.ErreurInstallUNC);
                    return;
                }
                imApplicationPath = PathUtils.GetPhysicalPath(imApplicationPath);
                if (!System.IO.Directory.Exists(imApplicationPath))
                {
                    BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Common.ErreurCheminInstallIMAppliNonTrouve, BusinessViolationLevel.Error, CommonErrorsCodes.ErreurCheminInstallIMAppliNonTrouve);
                    return;
                }

                //extraire le client de la chaine de connexion
                string serverHost = connectionString;
                // For "Data Source=SRV\INST;Initial Catalog=B", this yields "SRV\INST;Initial
                // Catalog=B" and then "SRV\INST". A missing "Data Source=" or a missing ";" after
                // it makes Substring throw, and the catch below records that exception.
                serverHost = serverHost.Substring(serverHost.IndexOf("Data Source=", StringComparison.CurrentCultureIgnoreCase)).Replace("Data Source=", "");
                serverHost = serverHost.Substring(0, serverHost.IndexOf(";")).Trim();
                // The host is placed unquoted inside the /tr argument, so an empty value or one
                // containing a quote or space is refused.
                if (String.IsNullOrEmpty(serverHost) || serverHost.IndexOfAny(new[] { '"', ' ' }) >= 0)
                {
                    BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Common.ErreurInstanceSQLNonTrouvee, BusinessViolationLevel.Error, CommonErrorsCodes.ErreurInstanceSQLNonTrouvee);
                    return;
                }

                System.Diagnostics.Process proc = new System.Diagnostics.Process();
                proc.StartInfo.FileName = "schtasks";
                // Creates a task that runs daily at 21:00 under the system account and starts
                // IM.Application.Console.exe with the backup switches and the extracted host name.
                proc.StartInfo.Arguments = "/CREATE /tn \"IW_SaveAllBdd\" /tr \" \\\""
                    + imApplicationPath + "\\IM.Application.Console.exe\\\" /backup /simplebackupfilename /hostname=" + serverHost + "\" /SC DAILY /ST 21:00:00 /RU system";
                proc.StartInfo.RedirectStandardError = false;
                proc.StartInfo.RedirectStandardOutput = false;
                proc.StartInfo.UseShellExecute = false;
                proc.Start();
                // Blocks until schtasks ends. A non-zero exit code is reported in br.
                proc.WaitForExit();
                if (proc.ExitCode != 0)
                {
                    BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Common.ErreurInattendue, BusinessViolationLevel.Error, "schtasks exit code " + proc.ExitCode);
                }
            } 
            catch (Exception cpe)
            {
                // Any exception from the path, parsing or process steps becomes one
                // unexpected-error violation in br.
                BusinessResultHelperCompta.AddViolation(ref br, BusinessErrorKindsCompta.Common.ErreurInattendue, BusinessViolationLevel.Error, cpe.Message);
            }
        }
    }
}
