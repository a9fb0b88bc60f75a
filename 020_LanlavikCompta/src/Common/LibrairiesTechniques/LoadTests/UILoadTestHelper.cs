/*
 * Supports UI load tests. It reads a test class and method from command-line flags and runs that
 * method by reflection, with per-user setup parameters, a timing chrono and trace output. It also
 * offers helpers that pick random entities, enum values and lookup items, and that fail the test
 * on business errors. A run goes from ExecuteUnitTestParametre to ExecuteUnitTest, which wraps the
 * invoked method with initialization, a wait on shared .sync files, label lines, the chrono and
 * cleanup. Trace, label and sync files all live under ClientTraceFilePath. The think-time flag and
 * the cached AppDomain are per thread, while the test number and the trace directory are shared by
 * all threads.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;

using Lanlavik.ComponentModel;
using Lanlavik.Configuration;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Managers;
using Microsoft.VisualStudio.TestTools.UnitTesting;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.LoadTests
{
    /// <summary>
    /// Static helpers layered on LoadTestHelper, which supplies the trace mode flag, the trace file
    /// extension, chronos and the low-level trace writer used here.
    /// </summary>
    public class UILoadTestHelper : LoadTestHelper
    {
        /// <summary>
        /// Extension given to label files; WriteLabel(unitTest, message) uses it to write the
        /// Debut/Fin style lines into a file separate from the ordinary trace.
        /// </summary>
        private static string _labelFileExtension = ".etk";
        /// <summary>
        /// Cache for TestNumber; it stays empty until config.txt yields a TestNumber entry, so the
        /// file is re-read on each access until then.
        /// </summary>
        private static string _testNumber = String.Empty;

        #region attributs & propriétés

        /// <summary>
        /// Extension of the per-user synchronization files that ExecuteUnitTest deletes and then
        /// waits on.
        /// </summary>
        private static string _syncFileExtension = ".sync";
        internal static string ServiceLogExtension
        {
            get { return UILoadTestHelper._serviceLogExtension; }
        }

        /// <summary>
        /// Extension exposed to the assembly through ServiceLogExtension; nothing in this class
        /// writes with it.
        /// </summary>
        private static string _serviceLogExtension = ".slog";
        
        /// <summary>
        /// ThreadStatic gives each thread its own flag, default false, so think time stays off on a
        /// thread until that thread sets it.
        /// </summary>
        [ThreadStatic]
        private static bool _useThinkTime;
        public static bool UseThinkTime
        {
            get { return _useThinkTime;}
            set { _useThinkTime = value; }
        }

        /// <summary>
        /// Lazily reads the test number from config.txt in the current directory, where lines are
        /// of the form key=value. Reading stops at the first empty line or at the end of the file,
        /// and the first TestNumber line wins. Example: "TestNumber=42" gives "42". Only the text
        /// between the first and second '=' is kept, so "TestNumber=4=2" gives "4". The result is
        /// cached in a static shared by all threads.
        /// </summary>
        public static string TestNumber
        {
            get
            {
                String line = String.Empty;
                string configFilePath = @"." + @"\config.txt";

                if (String.IsNullOrEmpty(_testNumber) && File.Exists(configFilePath))
                {
                    StreamReader sr = new StreamReader(configFilePath);
                    line = sr.ReadLine();
                    while (!String.IsNullOrEmpty(line))
                    {
                        if (line.Split('=')[0] == "TestNumber")
                        {
                            _testNumber = line.Split('=')[1];
                            break;
                        }
                        line = sr.ReadLine();
                    }
                    sr.Close();
                }
                return _testNumber;
            }
        }

        /// <summary>
        /// Root directory for trace, label and sync files; the default ends with a backslash
        /// because file names are appended to it by plain string concatenation.
        /// </summary>
        public static string ClientTraceFilePath
        {
            get { return UILoadTestHelper._clientTraceFilePath; }
            set { UILoadTestHelper._clientTraceFilePath = value; }
        }
        /// <summary>
        /// Computed once at type initialization from the client setup parameters, so changing those
        /// parameters later does not move this path unless the setter is used.
        /// </summary>
        private static string _clientTraceFilePath = SetupParameters.Default.Client.ApplicationParamsDirectoryPath + @"\TestFiles\";

        /// <summary>
        /// Per-thread cache of the domain returned by GetAppDomain; once set, the name passed on
        /// later calls from the same thread is ignored.
        /// </summary>
        [ThreadStatic]
        private static AppDomain _appDomain = null;
        /// <summary>
        /// Returns the calling thread's cached domain or creates it on first use. If the current
        /// domain already has the requested name, that domain is reused instead of creating a new
        /// one. A null or empty name with an empty cache returns null.
        /// </summary>
        private static AppDomain GetAppDomain(string appDomainName)
        {
            if (_appDomain == null && !String.IsNullOrEmpty(appDomainName))
            {
                if (AppDomain.CurrentDomain.FriendlyName.Equals(appDomainName))
                {
                    _appDomain = AppDomain.CurrentDomain;
                }
                else
                {
                    // The new domain resolves assemblies from the process working directory, so
                    // that directory must hold the test assemblies.
                    AppDomainSetup appDomainSetup = new AppDomainSetup();
                    appDomainSetup.ApplicationBase = Environment.CurrentDirectory;
                    _appDomain = AppDomain.CreateDomain(appDomainName, null, appDomainSetup);

                    //Le handler d'exception de l'AppDomain déclenche une exception si une exception non gérée est envoyée
                    _appDomain.UnhandledException += (sender, e) =>
                        {
                            throw e.ExceptionObject as Exception;
                        };
                }
            }

            return _appDomain;
        }

        #endregion

        #region méthodes Utiles

        /// <summary>
        /// Sleeps only when think time is enabled for the current thread and the delay is positive,
        /// so zero or negative values and threads that never set UseThinkTime return at once.
        /// </summary>
        public static void ApplyThinkTime(int thinkTime)
        {
            if (UILoadTestHelper.UseThinkTime &&
                thinkTime > 0)
            {
                Thread.Sleep(thinkTime);
            }
        }

        /// <summary>
        /// Random pause between 2000 and 2999 ms, because the upper bound of Random.Next is
        /// exclusive.
        /// </summary>
        public static void ApplyThinkTime()
        {
            ApplyThinkTime(2000, 3000);
        }
        /// <summary>
        /// Picks a random delay in [minThinkTime, maxThinkTime). Random.Next throws when min is
        /// greater than max, and that exception is written to the client trace instead of being
        /// propagated.
        /// </summary>
        public static void ApplyThinkTime(int minThinkTime, int maxThinkTime)
        {
 	        try
            {
                UILoadTestHelper.ApplyThinkTime(new Random().Next(minThinkTime, maxThinkTime));
            }
            catch (Exception e)
            {
                WriteTraceInClientCode("Exception dans AddActionInternalTest : " + e.Message);
            }
        }

        /// <summary>
        /// Parses "key=value" pairs separated by ';'. Example: "a=1;b=2;c;d=3=4" gives {a:1, b:2},
        /// because "c" has one part and "d=3=4" has three. A repeated key makes Dictionary.Add
        /// throw, and null input gives an empty dictionary.
        /// </summary>
        public static Dictionary<string, string> ExtractParameters(string parameters)
        {
            Dictionary<string, string> result = new Dictionary<string, string>();
            if (parameters != null)
            {
                foreach (var parameter in parameters.Split(';'))
                {
                    string[] splitedParameter = parameter.Split('=');
                    if (splitedParameter.Length == 2)
                    {
                        result.Add(splitedParameter[0], splitedParameter[1]);
                    }
                }
            }

            return result;
        }
        #endregion

        #region Execution de UnitTest

        /// <summary>
        /// Execute UnitTest
        /// </summary>
        /// <returns></returns>
        public static BusinessResult ExecuteUnitTestParametre()
        {
            // Collects failures as violations instead of throwing, so the caller sees them through
            // the returned result.
            BusinessResult businessResult = new BusinessResult();
            // Expected form is "ClassName.MethodName"; only the first two dot-separated parts are
            // used.
            string classMethodName = CommandLineHelper.GetValueFlag(CstLigneCommandeFonctionnalite.LOADTEST, null);
            string loadTestParameters = CommandLineHelper.GetValueFlag(CstLigneCommandeFonctionnalite.LOADTEST_PARAMETERS, null);

            // This conversion runs outside the try block, so a non-numeric duration flag throws to
            // the caller instead of becoming a violation.
            int loadTestDuration = Convert.ToInt32(CommandLineHelper.GetValueFlag(CstLigneCommandeFonctionnalite.LOADTEST_DURATION, "0"));

            try
            {
                // A null flag or a value without a dot throws here and ends up as a violation in
                // the catch below.
                string[] classMethodArray = classMethodName.Split('.');
                string className = classMethodArray[0];
                string methodName = classMethodArray[1];

                
                // Command-line runs execute without think time on this thread and with tracing
                // forced on, so every trace and label below is written.
                UseThinkTime = false;
                LoadTestHelper.UseTraceMode = true;

                // Matches the simple type name ordinally against the discovered test classes;
                // First throws when none matches, and the cast throws if the type does not derive
                // from UnitTestBase.
                UnitTestBase unitTest = (UnitTestBase)Activator.CreateInstance(ReflexionTestHelper.GetTestClassTypes()
                    .First(item => string.Equals(item.Name, className, StringComparison.Ordinal)));
                unitTest.UnitTestDuration = Convert.ToInt32(loadTestDuration);
                unitTest.MethodNameToExecute = methodName;
                // When no parameters are given on the command line, the test class supplies its
                // own defaults for the method.
                if (loadTestParameters.IsNullOrEmpty())
                    loadTestParameters = unitTest.SpecializeParameters(methodName);
                unitTest.Parameters = ExtractParameters(loadTestParameters);

                // Suite-level initialization must come before ExecuteUnitTest, which only performs
                // the per-test initialization.
                unitTest.InitTestsSuit();
                ExecuteUnitTest(unitTest, methodName);
            }
            catch (Exception e)
            {
                businessResult.Violations.Add(BusinessErrorKinds.ApplicationBase, BusinessViolationLevel.Error, e.Message);
            }
            return businessResult;
        }       
        /// <summary>
        /// execute un test unitaire dans un AppDomain.L'AppDomain est crée une seule fois et est partagé.
        /// </summary>
        public static void ExecuteUnitTest(UnitTestBase currentUnitTest, string methodName)
        {
            // Runs the method on the calling thread in the current domain; domainName is only the
            // current domain's friendly name, used in the trace lines.
            ParameterHelper.CheckNullParameter(currentUnitTest, "currentUnitTest");
            string chrono;
            UnitTestBase unitTest = currentUnitTest;
            string domainName = null;
            // initialized and cleanedUp tell the outer finally what the inner block already did.
            // Cleanup runs once, and TestCleanup is called only after TestInitialize succeeded.
            bool initialized = false;
            bool cleanedUp = false;

            try
            {
                domainName = AppDomain.CurrentDomain.FriendlyName;
                WriteTraceInUnitTestCode(currentUnitTest, DateTime.Now.ToString() + " : Tentative de création du test unitaire " + unitTest.GetType()
                                                          + " dans l' AppDomain "
                                                          + domainName + " ,thread " + Thread.CurrentThread.ManagedThreadId.ToString(), true);
                Assert.IsNotNull(unitTest);
                WriteTraceInUnitTestCode(currentUnitTest, DateTime.Now.ToString() + " : Création du test unitaire " + unitTest.GetType()
                                                          + " réussie dans l' AppDomain "
                                                          + domainName + " ,thread " + Thread.CurrentThread.ManagedThreadId.ToString(), true);
                WriteTraceInUnitTestCode(currentUnitTest, DateTime.Now.ToString() + " : Tentative d'initialisation du test unitaire " + unitTest.GetType()
                                                          + " dans l' AppDomain "
                                                          + domainName + " ,thread " + Thread.CurrentThread.ManagedThreadId.ToString(), true);

                try
                {
                    // The whole test body is passed as a delegate together with a per-user setup
                    // file name. Example: CurrentUserId 7 gives "Parameter.Setup.7.config".
                    UnitTestSetupParametersHelper.ChangeSetupParametersConfigFileName(string.Format(CultureInfo.InvariantCulture, @"Parameter.Setup.{0}.config",
                        unitTest.CurrentUserId)
                        , () =>
                    {
                        // initialisation du test unitaire
                        unitTest.TestInitialize();
                        initialized = true;
                        WriteTraceInUnitTestCode(currentUnitTest, DateTime.Now.ToString() + " : Initialisation du test unitaire " + unitTest.GetType().FullName
                                                                          + " réussie dans l' AppDomain "
                                                                          + domainName + " ,thread " + Thread.CurrentThread.ManagedThreadId.ToString(), true);

                        //on récupere la méthode
                        MethodInfo methodInfo = unitTest.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                        // The lookup includes static and non-public methods, but Invoke below
                        // passes no arguments, so the method must take no parameters.
                        if (methodInfo == null)
                        {
                            throw new InvalidOperationException(String.Format(CultureInfo.CurrentCulture, "Method '{0}' not found on type '{1}'.", methodName, unitTest.GetType().FullName));
                        }

                        try
                        {
                            // Removes this user's sync file, then spins until no *.sync file
                            // remains in the trace directory. Files created by other users through
                            // CreateSyncFile therefore hold this thread until they are all
                            // deleted.
                            DeleteSyncFile(unitTest);
                            while (IsSyncFileExist()) ;

                            //Practice Time (en millisecondes)
                            unitTest.ApplyThinkTime(1000);

                            // This trace is written before the method has run.
                            WriteTraceInUnitTestCode(currentUnitTest, String.Format("{0} : Exécution de la méthode {1} du test unitaire {2} réussie dans l' AppDomain {3} ,thread {4}",
                                                                                                                                                                                DateTime.Now
                                                                                                                                                                                , methodName
                                                                                                                                                                                , unitTest.GetType().FullName
                                                                                                                                                                                , domainName
                                                                                                                                                                                , Thread.CurrentThread.ManagedThreadId
                                                                                                                                                                              ), true);

                            try
                            {
                                // Debut and Fin lines go to the label file, not to the trace file.
                                // They sit outside the chrono, so their write time is not part of
                                // the measured duration.
                                WriteLabel(unitTest, "Debut");
                                WriteLabel(unitTest, "Exécution de la méthode " + methodName + " du test unitaire");


                                // The chrono measures only the reflective call.
                                unitTest.StartChrono();
                                // exécution de la méthode
                                methodInfo.Invoke(unitTest, null);
                                // Not reached when the method throws; the finally below stops the
                                // chrono again in every case.
                                chrono = unitTest.StopChrono();

                                WriteLabel(unitTest, "Fin d'exécution de la méthode " + methodName + " du test unitaire");
                                WriteLabel(unitTest, "Fin");


                                WriteTraceInUnitTestCode(currentUnitTest, String.Format("{0} : Exécution de la méthode {1} réussie du test unitaire {2} réussie dans l' AppDomain {3} ,thread {4}",
                                                                                                                                                            DateTime.Now
                                                                                                                                                            , methodName
                                                                                                                                                            , unitTest.GetType().FullName
                                                                                                                                                            , domainName
                                                                                                                                                            , Thread.CurrentThread.ManagedThreadId
                                                                                                                                                          ), true);
                                WriteTraceInUnitTestCode(currentUnitTest, String.Format("Temps d'execution : {0}", chrono), true);
                            }
                            catch (Exception ex)
                            {
                                // MethodInfo.Invoke wraps exceptions thrown by the method in
                                // TargetInvocationException, so ex.Message here is the wrapper's
                                // message, not the test's.
                                WriteTraceInUnitTestCode(currentUnitTest, String.Format("{0} : Exception ({1}) lors de l'exécution de la méthode {2} du test unitaire {3} dans l' AppDomain {4} ,thread {5}",
                                                                                        DateTime.Now
                                                                                        , ex.Message
                                                                                        , methodName
                                                                                        , unitTest.GetType().FullName
                                                                                        , domainName
                                                                                        , Thread.CurrentThread.ManagedThreadId
                                                                                        ), true);
                                // The rethrow is also caught and traced by the two outer handlers,
                                // so one failure can produce up to three trace lines.
                                throw ex;
                            }
                        }
                        finally
                        {
                            // Marks cleanup as done inside the delegate so that the outer finally
                            // does not repeat it.
                            cleanedUp = true;
                            unitTest.StopChrono();
                            // Deleting the sync file again releases any runner that is waiting for
                            // this user's file to disappear.
                            DeleteSyncFile(unitTest);
                            unitTest.TestCleanup();
                        }
                    });
                }
                catch (Exception except)
                {
                    // Despite its wording, this handler receives every exception raised inside the
                    // delegate, including failures of the test method itself.
                    WriteTraceInUnitTestCode(currentUnitTest, DateTime.Now.ToString() + " : Exception (" + except.Message + ") lors de l'initialisation du test unitaire " + unitTest.GetType()
                                                          + " dans l' AppDomain "
                                                          + domainName + " ,thread " + Thread.CurrentThread.ManagedThreadId.ToString(), true);
                    throw except;
                }                    
                finally
                {
                    // This path is reached only when the delegate's own finally did not run.
                    // Examples are a failing TestInitialize, a missing method, or an exception
                    // thrown before the delegate started.
                    if (!cleanedUp)
                    {
                        currentUnitTest.StopChrono();
                        DeleteSyncFile(unitTest);
                        // TestCleanup is skipped when TestInitialize never completed.
                        if (initialized)
                            unitTest.TestCleanup();
                    }
                }
            }
            catch (Exception e)
            {
                WriteTraceInUnitTestCode(currentUnitTest, DateTime.Now.ToString() + " : Exception (" + e.Message + ") dans le test unitaire " + unitTest.GetType()
                                                          + " dans l' AppDomain "
                                                          + domainName + " ,thread " + Thread.CurrentThread.ManagedThreadId.ToString(), true);
                throw e;
            }
        }
        #endregion

        #region fichier de synchro/label

        /// <summary>
        /// Writes a label-formatted line with the sync extension, which makes this user's presence
        /// visible to IsSyncFileExist.
        /// </summary>
        internal static void CreateSyncFile(UnitTestBase unitTest)
        {
            WriteLabel(unitTest, ClientTraceFilePath, _syncFileExtension, "Fichier de synchro de l'utilisateur" + unitTest.CurrentUserId.ToString());
        }
        internal static void DeleteSyncFile(UnitTestBase unitTest)
        {
            // Builds the path from the trace directory, the user id and ".sync", for example
            // "...\TestFiles\7.sync". File.Delete does nothing when the file does not exist.
            System.IO.File.Delete(ClientTraceFilePath + unitTest.CurrentUserId.ToString() + _syncFileExtension);
        }
        /// <summary>
        /// True as soon as any *.sync file exists in the trace directory, whichever user created
        /// it. Directory.GetFiles throws if the directory is missing.
        /// </summary>
        internal static Boolean IsSyncFileExist()
        {
            ArrayList fileList = new ArrayList();
            fileList.AddRange(Directory.GetFiles(ClientTraceFilePath, "*" + _syncFileExtension));
            return (fileList.Count > 0);
        }
        /// <summary>
        /// Writes one semicolon-separated line: user id; long time; elapsed value; test number;
        /// message. Example: user 7, test number 42, message "Debut" gives
        /// "7;&lt;time&gt;;&lt;elapsed&gt;;42;Debut".
        /// </summary>
        internal static void WriteLabel(UnitTestBase unitTest, String traceFilePath, String labelFileExtension, String message)
        {
            if (unitTest == null)
                throw new Exception("UnitTest can't be null");

            // Trace mode is forced on because WriteTraceInUnitTestCode writes nothing when it is
            // off. The saved value is restored in finally, even if the write throws.
            bool useTraceModeSav = LoadTestHelper.UseTraceMode;
            try
            {
                LoadTestHelper.UseTraceMode = true;
                WriteTraceInUnitTestCode(unitTest,
                                         unitTest.CurrentUserId.ToString()
                                         + ";" + DateTime.Now.ToLongTimeString()
                                         + ";" + unitTest.GetEnlapedTime(String.Empty).ToString()
                                         + ";" + TestNumber
                                         + ";" + message,
                                         true, traceFilePath, labelFileExtension);
            }
            finally
            {
                LoadTestHelper.UseTraceMode = useTraceModeSav;
            }
        }
        internal static void WriteLabel(UnitTestBase unitTest, String message)
        {
            WriteLabel(unitTest, ClientTraceFilePath, _labelFileExtension, message);
        }

        #endregion

        #region Méthodes de Log

        /// <summary>
        /// Every WriteTraceInUnitTestCode overload funnels into the six-argument version, which
        /// defaults to ClientTraceFilePath and the standard trace extension.
        /// </summary>
        public static void WriteTraceInUnitTestCode(UnitTestBase unitTest, string message, bool append)
        {
            WriteTraceInUnitTestCode(unitTest, message, append, null);
        }
        public static void WriteTraceInUnitTestCode(UnitTestBase unitTest, string message, bool append, Exception e)
        {
            WriteTraceInUnitTestCode(unitTest, message, append, ClientTraceFilePath, LoadTestHelper.TraceFileExtension, e);
        }
        public static void WriteTraceInUnitTestCode(UnitTestBase unitTest, string message, bool append, string traceFilePath, string traceFileExtension)
        {
            WriteTraceInUnitTestCode(unitTest, message, append, traceFilePath, traceFileExtension, null);
        }
        /// <summary>
        /// Silently does nothing for an empty message, a null test, or when trace mode is off.
        /// Output is keyed on the user id, so each simulated user gets its own file.
        /// </summary>
        public static void WriteTraceInUnitTestCode(UnitTestBase unitTest, string message, bool append, string traceFilePath, string traceFileExtension, Exception e)
        {
            if (!String.IsNullOrEmpty(message) && unitTest != null && LoadTestHelper.UseTraceMode)
            {
                LoadTestHelper.WriteTraceInProjectCode(message, unitTest.CurrentUserId.ToString(), append, traceFilePath, traceFileExtension, e);
            }
        }
        public static void WriteTraceInUnitTestCode(UnitTestBase unitTest, string message)
        {
            UILoadTestHelper.WriteTraceInUnitTestCode(unitTest, message, true);
        }
        public static void WriteTraceInUnitTestCode(UnitTestBase unitTest, string message, Exception e)
        {
            UILoadTestHelper.WriteTraceInUnitTestCode(unitTest, message, true, e);
        }

        /// <summary>
        /// Keyed on the current domain's friendly name rather than a user id. It does not check
        /// UseTraceMode itself and passes straight to the project trace writer.
        /// </summary>
        public static void WriteTraceInClientCode(string message)
        {
            LoadTestHelper.WriteTraceInProjectCode(message, AppDomain.CurrentDomain.FriendlyName, true, ClientTraceFilePath, LoadTestHelper.TraceFileExtension);
        }
        /// <summary>
        /// Same as the previous overload, but the caller chooses the file key.
        /// </summary>
        public static void WriteTraceInClientCode(string message, string fileName)
        {
            LoadTestHelper.WriteTraceInProjectCode(message, fileName, true, ClientTraceFilePath, LoadTestHelper.TraceFileExtension);
        }
        public static void StopChronoInClientCode(String chronoId)
        {
            StopChronoInClientCode(chronoId, null);
        }
        /// <summary>
        /// Writes whatever text LoadTestHelper.StopChrono returns for the chrono id to the client
        /// trace.
        /// </summary>
        public static void StopChronoInClientCode(String chronoId, String message)
        {
            WriteTraceInClientCode(LoadTestHelper.StopChrono(chronoId, message));
        }
        public static void StopChronoInUnitTestCode(UnitTestBase unitTest, String chronoId)
        {
            StopChronoInUnitTestCode(unitTest, chronoId, null);
        }
        /// <summary>
        /// Unit-test counterpart of StopChronoInClientCode; it goes through
        /// WriteTraceInUnitTestCode, so nothing is written when trace mode is off.
        /// </summary>
        public static void StopChronoInUnitTestCode(UnitTestBase unitTest, String chronoId, String message)
        {
            WriteTraceInUnitTestCode(unitTest, LoadTestHelper.StopChrono(chronoId, message));
        }
        #endregion

        #region Fonctions non liées à l'objet UnitTest

        /// <summary>
        /// Ajoute une information au test courant.
        /// </summary>
        /// <param name="unitTest"></param>
        /// <param name="information"></param>
        public static void AddInformation(UnitTestBase unitTest, string information)
        {
            // Creates the list on first use; a null unitTest throws NullReferenceException here.
            if (unitTest.Informations == null)
            {
                unitTest.Informations = new List<string>();
            }
            unitTest.Informations.Add(information);
        }
        #endregion

        #region méthodes liées aux entités

        #region Génération d'item aléatoire

        /// <summary>
        /// Obtient un item aléatoire d'une liste, retourne null si la liste est nulle ou toute vide.
        /// </summary>
        /// <typeparam name="TItem"></typeparam>
        /// <param name="items"></param>
        /// <returns></returns>
        public static TItem GetRandomItem<TItem>(List<TItem> items)
            where TItem : class
        {
            // Picks a uniform index in [0, Count), for example 0 to 2 for three items. A new
            // Random is created on every call.
            if (items != null && items.Count > 0)
            {
                int itemIndex = new Random().Next(0, items.Count);
                return items[itemIndex];
            }
            else
                return null;
        }

        #endregion

        /// <summary>
        /// Crée une valeur aléatoire de l'énumération
        /// </summary>
        /// <typeparam name="TEnum"></typeparam>
        /// <returns></returns>
        public static TEnum GetRandomEnumValue<TEnum>()
        {
            // Draws among names, not values, so a value declared under two names is twice as
            // likely as one with a single name.
            string[] names = Enum.GetNames(typeof(TEnum));
            if (!names.Any())
                throw new Exception("An Enum must have values");

            string item = UILoadTestHelper.GetRandomItem(names.ToList());
            // Falls back to the first name when no random item is returned.
            if (item == null)
                item = names[0];

            return (TEnum)Enum.Parse(typeof(TEnum), item);
        }

        #region Gestion des lookups

        /// <summary>
        /// Ouvre la lookup
        /// </summary>
        /// <returns>Liste des éléments de la lookup</returns>
        public static IList<TEntity> OpenLookup<TEntity>(string lookupKind, InputPropertyDescriptor selectionProperty, object selectionPropertySource, IObjectProvider provider)
        {
            //Création d'une lookup à sélection multiple
            LookupHelper lookupHelper = null;
            IList lookupResults = null;

            // Uses the given object provider when present, otherwise the helper's default
            // creation.
            if (provider != null)
            {
                lookupHelper = LookupHelper.CreateHelper(provider);
            }
            else
            {
                lookupHelper = LookupHelper.CreateHelper();
            }

            lookupHelper.KindId = lookupKind;
            // Multi-selection is set so that the manager's Items can return the whole lookup
            // content rather than a single selection.
            lookupHelper.IsMultiSelection = true;

            // on récupère le manager lié au helper de la lookup afin de lui spécifier la propriété de sélection et son composant source
            LookupManagerBase manager = ((ILookupManagerProvider)lookupHelper).Manager;
            manager.SelectionProperty = selectionProperty;
            // The chooser ignores the manager argument and always returns the supplied source
            // object.
            manager.ForceSelectionPropertySourceChooser(lookupManager => selectionPropertySource);

            //On récupère les éléments de la lookup
            lookupResults = manager.Items;

            if (lookupResults != null)
            {
                // Each item is cast to TEntity, so a mismatched type throws InvalidCastException.
                // A null Items gives an empty list, so this method does not return null.
                return lookupResults.Cast<TEntity>().ToList();
            }
            else
                return new List<TEntity>();
        }


        /// <summary>
        /// Returns one random lookup entry, or null when the lookup is empty. Any error-level
        /// violation collected here fails the test through AssertTest.
        /// </summary>
        public static TLookupEntity GetRandomLookupItem<TLookupEntity>(string lookupKind, InputPropertyDescriptor selectionProperty, object selectionPropertySource, IObjectProvider provider)
            where TLookupEntity: class
        {
            ParameterHelper.CheckNullParameter(selectionProperty, "selectionProperty");
            ParameterHelper.CheckNullParameter(selectionPropertySource, "selectionPropertySource");

            TLookupEntity result = null;
            BusinessResult warningResult = new BusinessResult();
            IList<TLookupEntity> lookupResults = OpenLookup<TLookupEntity>(lookupKind, selectionProperty, selectionPropertySource, provider);
            if (lookupResults == null)
            {
                warningResult.Violations.Add(BusinessErrorKinds.ApplicationBase, BusinessViolationLevel.Error, @"Erreur d'ouverture de la lookup {0}", lookupKind);
            }
            else
            {
                result = GetRandomItem(lookupResults.ToList());
            }

            // Only Error-level violations are passed, so the test fails only when the lookup
            // result is null.
            AssertTest(warningResult.Violations.Errors());

            return result;
        }

        /// <summary>
        /// Returns itemsCount distinct random entries. If the lookup holds no more than itemsCount
        /// entries, the lookup list itself is returned in its original order.
        /// </summary>
        public static IList<TLookupEntity> GetRandomLookupItems<TLookupEntity>(string lookupKind, InputPropertyDescriptor selectionProperty, object selectionPropertySource, IObjectProvider provider, int itemsCount)
            where TLookupEntity : class, new()
        {
            ParameterHelper.CheckNullParameter(selectionProperty, "selectionProperty");
            ParameterHelper.CheckNullParameter(selectionPropertySource, "selectionPropertySource");

            IList<TLookupEntity> results = null;
            TLookupEntity entity = null;
            List<TLookupEntity> items = null;
            BusinessResult warningResult = new BusinessResult();
            IList<TLookupEntity> lookupResults = OpenLookup<TLookupEntity>(lookupKind, selectionProperty, selectionPropertySource, provider);

            if (lookupResults == null)
            {
                warningResult.Violations.Add(BusinessErrorKinds.ApplicationBase, BusinessViolationLevel.Error, @"Erreur d'ouverture de la lookup {0}", lookupKind);
            }
            else
            {
                // Example: a lookup of 3 entries and itemsCount 5 returns all 3, so the caller may
                // get fewer entries than requested.
                if(lookupResults.Count <= itemsCount)
                    return lookupResults;

                // Example: 5 entries and itemsCount 2 go through the draw loop. Each pick is
                // removed from items, so the next pick comes from the 4 entries left and the two
                // results are distinct.
                results = new List<TLookupEntity>();
                items = lookupResults.ToList();

                // gérer le nombre
                for (int i = 0; i < itemsCount; i++)
                {
                    // ajouter un élément à la liste
                    while (entity == null || results.Contains(entity))
                    {
                        // si on est déjà contenu dedans on recommence
                        entity = GetRandomItem(items);
                    }

                    if (entity != null)
                    {
                        results.Add(entity);
                        items.Remove(entity);
                    }
                }

            }

            AssertTest(warningResult.Violations.Errors());

            return results;
        }

        /// <summary>
        /// Ouvre la lookup pour obtenir un Id qui dépend du Type de l'Id
        /// </summary>
        /// <typeparam name="TType"></typeparam>
        /// <typeparam name="TLookupEntity"></typeparam>
        /// <param name="selector"></param>
        /// <returns></returns>
        public static TType GetRandomLookupId<TType, TLookupEntity>(string lookupKind, Func<TLookupEntity, TType> selector, 
            InputPropertyDescriptor selectionProperty, object selectionPropertySource, IObjectProvider provider)
            where TType : struct
            where TLookupEntity : class
        {
            // The id comes from applying the selector to one random lookup entry.
            var obj = UILoadTestHelper.GetRandomLookupItem<TLookupEntity>(lookupKind, selectionProperty,
                                                             selectionPropertySource, provider);

            if (obj != null)
                return selector(obj);

            // An empty lookup gives default(TType), for example 0 for int, which a caller cannot
            // tell apart from a real id of 0.
            return default(TType);
        }

        #endregion

        #region Controle des erreurs
        /// <summary>
        /// Controle que la liste des violations en paramètre ne contienne aucune violation.
        /// </summary>
        /// <param name="errors"></param>
        public static void AssertTest(BusinessViolationCollectionBase errors)
        {
            // A null collection passes. Otherwise every violation message is formatted with its
            // arguments in the current culture and joined with newlines, and Assert.AreEqual fails
            // the test with that text when any violation is present.
            if (errors != null)
            {
                string message = string.Empty;
                foreach (BusinessViolation v in errors)
                {
                    if (v.Arguments != null)
                        message += string.Format(CultureInfo.CurrentCulture, v.Message, v.Arguments) + "\n";
                    else
                        message += v.Message + "\n";
                }
                Assert.AreEqual(0, errors.Count, message);
            }
        }

        /// <summary>
        /// Récupère les viloations sur une vue et les vues enfants liés à la vue courante. Les viloations sont concaténés dans une même listes, Assert cale le test si cette liste est non nulle ou vide.
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <param name="view"></param>
        public static void AnalyzeErrors<TEntity>(ViewBase<TEntity> view)
            where TEntity : class
        {
            // Fails the test when the view or any of its property violation collections holds an
            // Error-level violation.
            ParameterHelper.CheckNullParameter(view, "view");

            AssertTest(GetViewErrors(view));
        }

        /// <summary>
        /// Récupère les violations sur une vue et les vues enfants liés à la vue courante. Les viloations sont concaténés dans une même listes.
        /// </summary>
        /// <typeparam name="TEntity"></typeparam>
        /// <param name="view"></param>
        /// <returns></returns>
        private static BusinessViolationCollectionBase GetViewErrors<TEntity>(ViewBase<TEntity> view)
            where TEntity : class
        {
            ParameterHelper.CheckNullParameter(view, "view");
            // GetErrors returns a new collection, so adding property errors below does not modify
            // view.Violations.
            BusinessViolationCollectionBase warnings = GetErrors(view.Violations);

            // Only the dictionary keys are read; the bool attached to each property collection is
            // ignored.
            foreach (KeyValuePair<Data.BusinessViolationCollection, bool> violations in view.PropertiesViolations)
            {
                foreach (BusinessViolation violation in GetErrors(violations.Key))
                {
                    warnings.Add(violation);
                }
            }

            return warnings;
        }

        /// <summary>
        /// récupère la liste des viloations de niveau Error contenues dans le paramètre en entrée(violations). Retourne une liste de niveau Error vide si le paramètres est null ou toute vide.
        /// </summary>
        /// <param name="violations"></param>
        /// <returns></returns>
        private static BusinessViolationCollectionBase GetErrors(BusinessViolationCollectionBase violations)
        {
            // Keeps only Error-level items; warnings and other levels are dropped. A null input
            // gives an empty collection.
            BusinessViolationCollectionBase errors = new BusinessViolationCollectionBase();

            if (violations != null)
            {
                foreach (BusinessViolation item in violations)
                {
                    if (item.Level == BusinessViolationLevel.Error)
                        errors.Add(item);
                }
            }

            return errors;
        }
        #endregion

        #endregion
    }
}
