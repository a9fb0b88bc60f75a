using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Lanlavik.Configuration;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Diagnostics;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.LoadTests
{
    /// <summary>
    /// Regroupe les méthodes qui servent à livrer les séquences de tests unitaires 
    /// chargés de certifier les performances d’une application.
    /// </summary>
    public class LoadTestHelper
    {
        private static string _traceFileExtension = ".txt";
        /// <summary>
        /// The path is built once when the class is loaded, using the service parameters directory.
        /// </summary>
        private static string _serverTraceFilePath = SetupParameters.Default.Service.ServicesParamsDirectoryPath + "\\TestFiles\\";
        private static Dictionary<string, Chrono> chronos = new Dictionary<string, Chrono>();
        private static readonly object _chronosLock = new object();

        #region Constructeur
        /// <summary>
        /// Constructeur.
        /// </summary>
        public LoadTestHelper()
        {
        }

        #endregion

        #region Propriétés
        /// <summary>
        /// Per-thread flag: each thread starts false and must enable it itself, so a thread that
        /// does not set it writes nothing.
        /// </summary>
        [ThreadStatic()]
        private static bool _useTraceMode = false;

        /// <summary>
        /// Permet de désactiver l'activité du "LoadTesting" lorsqu'il ne doit pas intervenir.
        /// </summary>
        public static bool UseTraceMode
        {
            get
            {
                return _useTraceMode;
            }
            set
            {
                _useTraceMode = value;
            }
        }

        /// <summary>
        /// Chemin des fichiers de trace pour les données côté serveur.
        /// </summary>
        public static string ServerTraceFilePath
        {
            get
            {
                return _serverTraceFilePath;
            }
            set
            {
                _serverTraceFilePath = value;
            }
        }

        /// <summary>
        /// Extension des fichiers de trace pour les données côté serveur.
        /// </summary>
        public static string TraceFileExtension
        {
            get
            {
                return _traceFileExtension;
            }
        }
        #endregion

        #region Méthodes
        /// <summary>
        /// Ecriture d'un message dans un fichier de trace à l'emplacement défini en paramètre.
        /// </summary>
        /// <param name="exception">Exception génératrice d'une erreur.</param>
        /// <param name="fileName">Fichier de trace de l'erreur.</param>
        /// <param name="append">Indique si l'on dispose d'un paramètre d'ajout à l'emplacement du fichier pointé.</param>
        public static void WriteTraceInProjectCode(Exception exception, string fileName, bool append, string traceFilePath, string traceFileExtension)
        {
            // Only the first inner exception is written here, each as a separate write to the same
            // file.
            LoadTestHelper.WriteTraceInProjectCode(exception.Message + " - " + exception.StackTrace, fileName, append, traceFilePath, traceFileExtension);
            if (exception.InnerException != null)
            {
                LoadTestHelper.WriteTraceInProjectCode(exception.InnerException.ToString() + " - " + exception.InnerException.StackTrace, fileName, append, traceFilePath, traceFileExtension);
            }
        }

        /// <summary>
        /// Ecriture d'un message dans un fichier de trace à l'emplacement défini en paramètre.
        /// </summary>
        /// <param name="message">Message du log.</param>
        /// <param name="fileName">Fichier de trace de l'erreur.</param>
        /// <param name="append">Indique si l'on dispose d'un paramètre d'ajout à l'emplacement du fichier pointé.</param>
        public static void WriteTraceInProjectCode(string message, string fileName, bool append, string traceFilePath, string traceFileExtension)
        {
            LoadTestHelper.WriteTraceInProjectCode(message, fileName, append, traceFilePath, traceFileExtension, null);
        }

        /// <summary>
        /// Ecriture d'un message dans un fichier de trace à l'emplacement défini en paramètre.
        /// </summary>
        /// <param name="e">Exception génératrice d'une erreur transmettable au serveur.</param>
        /// <param name="fileName">Fichier de trace de l'erreur.</param>
        /// <param name="append">Indique si l'on dispose d'un paramètre d'ajout à l'emplacement du fichier pointé.</param>
        protected static void WriteTraceInProjectCode(string message, string fileName, bool append, string traceFilePath, string traceFileExtension, Exception e)
        {
            int i = 0;
            // Nothing is written for an empty message or when trace mode is off for the current
            // thread; the folder is not created either.
            if (!String.IsNullOrEmpty(message) && UseTraceMode)
            {
                StringBuilder builder = new StringBuilder(message);
                if (e != null)
                {
                    builder.AppendLine("Exception courante");
                    builder.AppendLine();
                    builder.AppendLine(e.Message);
                    builder.AppendLine(e.StackTrace);
                    // Every level of inner exception is listed, numbered from 0 upwards.
                    for (Exception i_Exception = e.InnerException; i_Exception != null; i_Exception = i_Exception.InnerException)
                    {
                        builder.AppendLine("Exception interne" + (i++));
                        builder.AppendLine();
                        builder.AppendLine(i_Exception.Message);
                        builder.AppendLine(i_Exception.StackTrace);
                    }
                }
                // The folder is created on demand; the file name is the path, then the name, then
                // the extension, joined with no separator.
                Directory.CreateDirectory(traceFilePath);
                using (StreamWriter file = new StreamWriter(traceFilePath + fileName + traceFileExtension, append))
                {
                    file.WriteLine(builder.ToString());
                }
            }
        }

        /// <summary>
        /// Ecriture dans un fichier de LOG côté serveur l'identifiant de transaction utilisé.
        /// Cet identifiant permet de faire le lien entre un message LOG coté client et
        ///une interogation coté serveur
        /// </summary>
        public static void WriteTraceInServerCode(string message)
        {
            // One file per domain, named after the current service context's DomainId, and always
            // appended to.
            LoadTestHelper.WriteTraceInProjectCode(message, ServiceContext.Current.DomainId.ToString(), true, ServerTraceFilePath, TraceFileExtension);
        }

        /// <summary>
        /// Ecriture dans un fichier de LOG côté serveur l'identifiant de transaction utilisé.
        /// Cet identifiant permet de faire le lien entre un message LOG coté client et
        ///une interogation coté serveur
        /// </summary>
        /// <param name="message">Message à ecrire dans le LOG</param>
        /// <param name="fileName">LogName</param>
        public static void WriteTraceInServerCode(string message, string fileName)
        {
            LoadTestHelper.WriteTraceInProjectCode(message, fileName, true, ServerTraceFilePath, TraceFileExtension);
        }

        /// <summary>
        /// Method that we wants create at disposition of delveloper for calculate a chronometer.
        /// </summary>
        /// <param name="chronoId">Unique idenitifier that can permit to identify a chrono.</param>
        public static void StartChrono(string chronoId)
        {
            Chrono chrono = new Chrono(chronoId);
            // Access to the shared dictionary is locked; starting an id that is already running throws
            // because Add rejects duplicate keys.
            lock (_chronosLock)
            {
                if (chronos == null)
                {
                    chronos = new Dictionary<string, Chrono>();
                }
                chronos.Add(chronoId, chrono);
            }
            chrono.Start();
        }

        protected static string StopChrono(string chronoId, string message)
        {
            Chrono chrono;

            string log = string.Empty;

            // An unknown id does not throw; it yields a "Missing chronometer" line instead.
            lock (_chronosLock)
            {
                chronos.TryGetValue(chronoId, out chrono);
            }

            log = string.Format("[{0}]", chronoId);

            if (message != null)
            {
                log += string.Format(" - {0}", message);
            }
            if (chrono == null)
            {
                log += " - Missing chronometer";
            }
            else
            {
                chrono.Stop();

                log += string.Format(" - {0} ms", chrono.MilliSeconds);

                // The entry is removed so the same id can be started again.
                lock (_chronosLock)
                {
                    chronos.Remove(chronoId);
                }
            }
            return log;
        }


        /// <summary>
        /// Method that we wants create at disposition of delveloper for stop a chronometer at server.
        /// </summary>
        /// <param name="chronoId">Unique idenitifier that can permit to identify a chrono.</param>
        public static void StopChronoInServerCode(string chronoId)
        {
            LoadTestHelper.StopChronoInServerCode(chronoId, null);
        }

        /// <summary>
        /// Method that we wants create at disposition of delveloper for stop a chronometer at server.
        /// </summary>
        /// <param name="chronoId">Unique idenitifier that can permit to identify a chrono.</param>
        /// <param name="message">message for the trace file</param>
        public static void StopChronoInServerCode(string chronoId, string message)
        {
            LoadTestHelper.WriteTraceInServerCode(StopChrono(chronoId, message));
        }

        #endregion
    }
}
