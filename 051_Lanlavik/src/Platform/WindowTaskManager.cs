using System;
using System.Diagnostics;
using System.Globalization;
using System.Text.RegularExpressions;
using Lanlavik.Reflection;


namespace Lanlavik.Platform
{
    /// <summary>
    /// Drives schtasks.exe through its command line. Every call blocks until the child process has
    /// exited, and the ones that check for a task afterwards start a second query process.
    /// </summary>
    public static class WindowTaskManager
    {
        #region Definition

        #region Exceutable

        const string Exe_WindowTask = "schtasks.exe";
        #endregion

        #region Cde

        /// <summary>
        /// The LIST and CSV outputs are searched as plain text. CSV is only queried when the LIST
        /// output holds no match.
        /// </summary>
        const string Request_QueryAllTaskList = @"/Query /FO LIST";
        const string Request_QueryAllTaskCSV = @"/Query /FO CSV";
        /// <summary>
        /// /F deletes without a confirmation prompt, so the child process never waits for console
        /// input.
        /// </summary>
        const string RequestFormat_DeleteTask = @"/Delete /TN ""{0}"" /F";
        /// <summary>
        /// Name, command and account are wrapped in double quotes. A quote inside one of them would
        /// close the argument early, which is why the callers reject quotes in the name and
        /// account.
        /// </summary>
        const string RequestFormat_CreateTask = @"/CREATE /tn ""{0}"" /tr ""{1}"" /SC {2} /ST {3} /RU ""{4}"" /F";

        #endregion

        #region Notations
        /// <summary>
        /// Nom de compte des services
        /// </summary>
        public static readonly string SystemAccountName = "SYSTEM";

        /// <summary>
        /// Nom du compte "NT Authority" (en anglais) des services
        /// </summary>
        public static readonly string NTSystemAccountName = @"NT AUTHORITY\SYSTEM";

        /// <summary>
        /// Nom du compte "NT Authority" (en français) des services
        /// </summary>
        public static readonly string NTLocalSystemAccountName = @"AUTORITE NT\SERVICE LOCAL";

        /// <summary>
        /// Nom du compte "NT Authority" (en français) des services avec un accès au réseau
        /// </summary>
        public static readonly string NTIntranetSystemAccountName = @"AUTORITE NT\SERVICE RÉSEAU";
        #endregion

        #endregion

        #region Public

        #region Methode

        /// <summary>
        /// Conversion d'une periodicite en chaine de caractère
        /// </summary>
        /// <param name="rate">Periodicitétaches planifiées</param>
        /// <returns>Une chaine de caractère traduisant la période</returns>
        private static string ConvertWindowTaskRate(WindowTaskRate rate)
        {
            // A rate outside the listed values gives an empty string, so /SC is followed by
            // nothing in the command line.
            string result = string.Empty;

            switch (rate)
            {
                case WindowTaskRate.Minute:
                    result = @"MINUTE";
                    break;

                case WindowTaskRate.Hourly:
                    result = @"HOURLY";
                    break;
                
                case WindowTaskRate.Daily:
                    result = @"DAILY";
                    break;
                
                case WindowTaskRate.Weekly:
                    result = @"WEEKLY";
                    break;
                
                case WindowTaskRate.Monthly:
                    result = @"MONTHLY";
                    break;
                
                case WindowTaskRate.Once:
                    result = @"ONCE";
                    break;
                
                case WindowTaskRate.Onstart:
                    result = @"ONSTART";
                    break;
                
                case WindowTaskRate.Onlogon:
                    result = @"ONLOGON";
                    break;
                
                case WindowTaskRate.Onidle:
                    result = @"ONIDLE";
                    break;
                
                case WindowTaskRate.Onevent:
                    result = @"ONEVENT";
                    break;
            }

            return result;
        }

        /// <summary>
        /// Recherche d'une tâche planifiée Windows
        /// </summary>
        /// <param name="taskName">Le nom de la tâche a rechercher</param>
        /// <returns>Vrai si elle existe, sinon faux</returns>
        public static bool ExistWindowsTask(string taskName)
        {
            // Vérification des paramètres en entrée
            if (string.IsNullOrEmpty(taskName))
                throw new ArgumentNullException(@"taskName", @"Sans préciser le nom de la tâche, celle-ci ne peut être recherchée.");

            try
            {
                // The escaped name must stand as a whole field: after a backslash, a quote or the
                // colon of a label, and before a closing quote or the end of the line.
                // "Backup" matches neither "Backups" nor "Backup-Old".
                Regex r = new Regex(@"(?<=[\\""]|:\s+)" + Regex.Escape(taskName) + @"(?=[ \t]*\r?$|"")", RegexOptions.Multiline);
                string allTask = string.Empty;

                Process proc = new Process();
                proc.StartInfo = new ProcessStartInfo(Exe_WindowTask, Request_QueryAllTaskList);
                proc.StartInfo.UseShellExecute = false;
                proc.StartInfo.RedirectStandardOutput = true;
                // Standard output is read to the end before WaitForExit. Waiting first could block
                // for good once the redirected pipe buffer is full.
                proc.Start();
                if (proc.StandardOutput != null)
                    allTask = proc.StandardOutput.ReadToEnd();
                proc.WaitForExit();

                // The same Process object is reused for the second query with a fresh StartInfo.
                // Only the output of the last query run is tested below.
                if (!r.IsMatch(allTask))
                {
                    // sous W2K3, la commande "LIST" des planifs ne donne pas la liste de toutes les tasks
                    // on essaie avec "CSV"
                    proc.StartInfo = new ProcessStartInfo(Exe_WindowTask, Request_QueryAllTaskCSV);
                    proc.StartInfo.UseShellExecute = false;
                    proc.StartInfo.RedirectStandardOutput = true;
                    proc.Start();
                    if (proc.StandardOutput != null)
                        allTask = proc.StandardOutput.ReadToEnd();
                    proc.WaitForExit();
                }

                if (r.IsMatch(allTask))
                    return (true);
            }
            catch (InvalidOperationException ex)
            {
                // Start and read failures reach the caller as InvalidOperationException with the
                // cause as inner exception. An ArgumentNullException keeps its type.
                throw new InvalidOperationException(@"Echec de la recherche.", ex);
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                throw new InvalidOperationException(@"Echec de la recherche.", ex);
            }
            catch (ArgumentNullException ex)
            {
                throw new ArgumentNullException(@"Echec de la recherche.", ex);
            }
            catch (SystemException ex)
            {
                throw new InvalidOperationException(@"Echec de la recherche.", ex);
            }

            return (false);
        }

        /// <summary>
        /// Suppression de la tâche planifiée dont le nom est en paramètre
        /// </summary>
        /// <param name="taskName">Le nom de la tâche à supprimer</param>
        /// <returns>Vrai si suppression s'est bien passée, sinon faux</returns>
        public static bool RemoveWindowsTask(string taskName)
        {
            // Vérification des paramètres en entrée
            if (string.IsNullOrEmpty(taskName))
                throw new ArgumentNullException(@"taskName", @"Sans préciser le nom de la tâche, celle-ci ne peut être supprimée.");

            // Same quoting rule as in AddWindowsTask, because the name is inserted inside quotes.
            if (taskName.IndexOf('"') >= 0)
                throw new ArgumentException(@"Le nom de la tâche ne peut contenir de guillemets.", @"taskName");

            try
            {
                Process proc = new Process();
                // The exit code of schtasks is not read. Success is decided by querying the task
                // list afterwards.
                proc.StartInfo = new ProcessStartInfo(Exe_WindowTask, string.Format(CultureInfo.InvariantCulture, RequestFormat_DeleteTask, taskName));
                proc.Start();
                proc.WaitForExit();
            }
            catch (InvalidOperationException ex)
            {
                throw new InvalidOperationException(@"Echec de la suppression.", ex);
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                throw new InvalidOperationException(@"Echec de la recsuppressionherche.", ex);
            }
            catch (ArgumentNullException ex)
            {
                throw new ArgumentNullException(@"Echec de la suppression.", ex);
            }
            catch (SystemException ex)
            {
                throw new InvalidOperationException(@"Echec de la suppression.", ex);
            }

            // True whenever the name is no longer listed, including when no such task existed
            // before the call.
            return (ExistWindowsTask(taskName) == false);
        }

        /// <summary>
        /// Ajout de la tâche planifiée dont les éléments sont en paramètres
        /// </summary>
        /// <param name="taskName">Le nom de la tâche à ajouter</param>
        /// <param name="taskCommand">Le nom de l'opération a exécutée (A FOURNIR AVEC SA LETTRE LECTEUR, de préférence: launch.exe)</param>
        /// <param name="taskTime">L'heure à laquelle sera exécutée la tache</param>
        /// <param name="taskRate">Periodicitétaches planifiées</param>
        /// <param name="taskAccountName">Le nom du compte par qui la tache est exécutée</param>
        /// <returns>Vrai si l'ajout s'est bien passée, sinon faux</returns>
        public static bool AddWindowsTask(string taskName, string taskCommand, WindowTaskRate taskRate, DateTime taskTime, string taskAccountName)
        {
            // Creates the task without /RL HIGHEST.
            return (AddWindowsTask(taskName, taskCommand, taskRate, taskTime, taskAccountName, false));
        }

        /// <summary>
        /// Ajout de la tâche planifiée dont les éléments sont en paramètres
        /// </summary>
        /// <param name="taskName">Le nom de la tâche à ajouter</param>
        /// <param name="taskCommand">Le nom de l'opération a exécutée (A FOURNIR AVEC SA LETTRE LECTEUR, de préférence: launch.exe)</param>
        /// <param name="taskTime">L'heure à laquelle sera exécutée la tache</param>
        /// <param name="taskRate">Periodicitétaches planifiées</param>
        /// <param name="taskAccountName">Le nom du compte par qui la tache est exécutée</param>
        /// <param name="maxGrants">Mode avec privilèges maximums</param>
        /// <returns>Vrai si l'ajout s'est bien passée, sinon faux</returns>
        public static bool AddWindowsTask(string taskName, string taskCommand, WindowTaskRate taskRate, DateTime taskTime, string taskAccountName, bool maxGrants)
        {
            // Caractères interdits dans un nom de tâche schtasks : < > \ / | :  *
            char[] forbiddenChars = { '<', '>', '\\', '/', '|', ':', '*' };

            // Vérification des paramètres en entrée
            if (string.IsNullOrEmpty(taskName))
                throw new ArgumentNullException(@"taskName", @"Sans préciser le nom de la tâche, celle-ci ne peut être créée.");

            // Rejects names containing < > \ / | : or *.
            if (taskName.IndexOfAny(forbiddenChars) >= 0)
                throw new ArgumentNullException(@"taskName", @"Le nom de la tâche ne peut contenir les caractères <>\/|.:*");

            if (taskName.IndexOf('"') >= 0)
                throw new ArgumentException(@"Le nom de la tâche ne peut contenir de guillemets.", @"taskName");

            if (string.IsNullOrEmpty(taskCommand))
                throw new ArgumentNullException(@"taskCommand", @"Sans préciser l'opération que réalise la tâche, celle-ci ne peut être créée.");

            if (string.IsNullOrEmpty(taskAccountName))
                throw new ArgumentNullException(@"taskAccountName", @"Sans préciser le compte par qui la tâche est lancée, celle-ci ne peut être créée.");

            if (taskAccountName.IndexOf('"') >= 0)
                throw new ArgumentException(@"Le nom du compte ne peut contenir de guillemets.", @"taskAccountName");

            // Formatage de l'heure
            string taskHourFormat = "HH:mm";

            // On XP and Server 2003 the start time carries seconds: 14:05 is passed as 14:05:00.
            // Everywhere else it is passed as 14:05.
            if (OSHelper.OS == OSEnum.WSXP || OSHelper.OS == OSEnum.W2K3)
            {
                taskHourFormat = "HH:mm:ss";
            }

            // InvariantCulture keeps ':' as the time separator whatever the user's culture.
            string arguments = string.Format(CultureInfo.InvariantCulture, RequestFormat_CreateTask,
                taskName,
                taskCommand,
                ConvertWindowTaskRate(taskRate),
                taskTime.ToString(taskHourFormat, CultureInfo.InvariantCulture),
                taskAccountName);

            // Ajoute l'option pour mode avec privilèges maximums
            if (maxGrants)
                arguments += " /RL HIGHEST";

            // Vérification de la taille des paramètres
            if (!(taskCommand.Length < 260))
                throw new ArgumentOutOfRangeException(@"taskCommand", @"La chaîne de commande est trop longue pour une tâche planifiée.");

            // The command length (at most 259 characters) is checked before any process is
            // started, so an over-long command never reaches schtasks.
            try
            {
                Process proc = new Process();
                proc.StartInfo = new ProcessStartInfo(Exe_WindowTask, arguments);
                proc.StartInfo.UseShellExecute = false;
                proc.Start();
                proc.WaitForExit();
            }
            catch (InvalidOperationException ex)
            {
                throw new InvalidOperationException(@"Echec de l'ajout.", ex);
            }
            catch (System.ComponentModel.Win32Exception ex)
            {
                throw new InvalidOperationException(@"Echec de l'ajout.", ex);
            }
            catch (ArgumentNullException ex)
            {
                throw new ArgumentNullException(@"Echec de l'ajout.", ex);
            }
            catch (SystemException ex)
            {
                throw new InvalidOperationException(@"Echec de l'ajout.", ex);
            }

            // Success means the name is listed after the call, not that schtasks reported success.
            return (ExistWindowsTask(taskName) == true);
        }
        #endregion

        #endregion
    }
}
