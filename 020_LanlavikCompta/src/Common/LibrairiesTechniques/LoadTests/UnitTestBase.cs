using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using Lanlavik.Compta.Common.LibrairiesTechniques.DiagnosticService;
using Lanlavik.Progiciel.ServiceModel;
using System.Text.RegularExpressions;
using Lanlavik;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.LoadTests
{
    /// <summary>
    /// Classe de base pour un Test Unitaire
    /// </summary>
    public abstract class UnitTestBase
    {
        #region Propriétés

        /// <summary>
        /// Gets or sets the test suit chrono.
        /// </summary>
        /// <value>The test suit chrono.</value>
        public Stopwatch TestsSuitChrono;

        /// <summary>
        /// Heure de démarrage de la Suite de Tests
        /// </summary>
        public DateTime StartDateTime { get; set; }

        /// <summary>
        /// Nombre d'exécutions du test en cours
        /// </summary>
        public int NombreExecutionsTestEnCours { get; set; }

        /// <summary>
        /// Levé à la fin de chaque exécution du test
        /// </summary>
        public event Notify TestCompleted;

        /// <summary>
        /// Levé à la fin de la Suite de Tests
        /// </summary>
        public event Notify TestSuitCompleted;

        /// <summary>
        /// Durée du Test Unitaire (Wait Time)
        /// </summary>
        public int UnitTestDuration { get; set; }

        /// <summary>
        /// Name of the method to execute
        /// </summary>
        /// <value>The name of the method.</value>
        public string MethodNameToExecute { get; set; } = "";

        /// <summary>
        /// Paramètres initialisées par le Framework
        /// </summary>
        public Dictionary<string, string> Parameters { get; set; }
        /// <summary>
        /// Informations ajoutées par le GUID...
        /// </summary>
        public List<string> Informations { get; set; } = new List<string>();

        /// <summary>
        /// ServiceDiagnosticsHelper associé à ce test
        /// </summary>
        protected ServiceDiagnosticsHelper ServiceDiagnosticsHelper
        {
            // Built on first access only, so the trace file name keeps the user id read at that
            // moment; a later change of authenticated user does not rename it.
            get
            {
                if (_serviceDiagnosticsHelper == null)
                {
                    // File name is trace path + user id + extension, e.g. user 128 gives
                    // "<ClientTraceFilePath>128<ServiceLogExtension>"; the session tag is "128;"
                    // followed by the test number.
                    _serviceDiagnosticsHelper = new ServiceDiagnosticsHelper(UILoadTestHelper.ClientTraceFilePath + CurrentUserId.ToString() + UILoadTestHelper.ServiceLogExtension, CurrentUserId.ToString() + ";" + UILoadTestHelper.TestNumber, false);
                }
                return _serviceDiagnosticsHelper;
            }
        }

        /// <summary>
        /// Gets the id du user actuellement authentifié sinon 0 si aucun user n'est authentifié
        /// </summary>
        public int CurrentUserId
        {
            get
            {
                int idUser = 0;

                // With no authenticated user the id stays 0, so every anonymous client shares the
                // same trace file.
                if (ClientContext.Current.AuthenticatedUser != null)
                {
                    idUser = GetUserIdByLogin(ClientContext.Current.AuthenticatedUser.Login);
                }

                return idUser;
            }
        }

        /// <summary>
        /// Indique si les modifications doivent être annulées (paramètre ROLLBACK, vrai par défaut)
        /// </summary>
        public bool Rollback
        {
            get
            {
                string rollback = GetParameter("ROLLBACK");
                // A missing ROLLBACK parameter means rollback; only an explicit value can turn it
                // off.
                if (rollback == null)
                {
                    return true;
                }
                // Accepts TRUE, FALSE, 1 or 0 in any case; any other text throws
                // InvalidCastException.
                return ConvertStringTo<bool>(rollback);
            }
        }

        #endregion

        #region Constructeur

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public UnitTestBase()
        {
            TestsSuitChrono = new Stopwatch();
            // Set for every test instance, so creating any test turns think time on globally.
            UILoadTestHelper.UseThinkTime = true;
        }

        #endregion

        #region Méthodes

        /// <summary>
        /// Démarre la Suite de Tests
        /// </summary>
        public void InitTestsSuit()
        {
            TestsSuitChrono.Restart();
            StartDateTime = DateTime.Now;
            // The log is started after the chrono restarts, so the first diagnostics setup time
            // counts toward the suite duration.
            StartServiceCallLog();
        }

        /// <summary>
        /// Arrête la Suite de Tests
        /// </summary>
        public void StopTestsSuit()
        {
            TestsSuitChrono.Stop();
            StopServiceCallLog();
            TestSuitCompleted?.Invoke();
        }

        /// <summary>
        /// Relance le test tant que la durée n'est pas atteinte, sinon arrête la Suite de Tests
        /// </summary>
        protected void DoneAction()
        {
            // UnitTestDuration is in seconds; e.g. 60 keeps re-running the test until 60000 ms
            // have elapsed since InitTestsSuit.
            if (TestsSuitChrono.ElapsedMilliseconds < UnitTestDuration * 1000)
            {
                // Counter and TestCompleted come before the next run, so handlers see the count
                // including the run just finished.
                NombreExecutionsTestEnCours++;
                TestCompleted?.Invoke();
                UILoadTestHelper.ExecuteUnitTest(this, MethodNameToExecute);
                return;
            }
            // Reached once the duration is exceeded; the suite stops only here, never mid-run.
            StopTestsSuit();
        }

        internal void ApplyThinkTime(int thinkTime)
        {
            UILoadTestHelper.ApplyThinkTime(thinkTime);
        }

        /// <summary>
        /// Spécialise les paramètres pour une méthode donnée
        /// </summary>
        public virtual string SpecializeParameters(string methodName)
        {
            return "";
        }

        internal void StartServiceCallLog()
        {
            ServiceDiagnosticsHelper.ActivateDiagnostics();
        }

        internal void StopServiceCallLog()
        {
            ServiceDiagnosticsHelper.DesactivateDiagnostics();
        }

        /// <summary>
        /// Démarre le chrono par défaut
        /// </summary>
        public void StartChrono()
        {
            StartChrono(string.Empty);
        }

        /// <summary>
        /// Démarre un chrono s'il n'existe pas encore
        /// </summary>
        public void StartChrono(string chronoId)
        {
            Stopwatch chrono;
            // A second start with the same id does nothing, so the first start time is kept.
            _chronos.TryGetValue(chronoId, out chrono);
            if (chrono == null)
            {
                chrono = new Stopwatch();
                chrono.Start();
                _chronos.Add(chronoId, chrono);
            }
        }

        /// <summary>
        /// Arrête le chrono par défaut
        /// </summary>
        public string StopChrono()
        {
            return StopChrono(string.Empty);
        }

        /// <summary>
        /// Arrête un chrono et retourne le temps écoulé
        /// </summary>
        public string StopChrono(string chronoId)
        {
            Stopwatch chrono;
            _chronos.TryGetValue(chronoId, out chrono);
            string resultat;
            if (chrono != null)
            {
                chrono.Stop();
                // The chrono is stopped but stays in the dictionary; StartChrono with the same id
                // will not restart it until RemoveChrono is called.
                resultat = chrono.ElapsedMilliseconds.ToString() + "ms";
            }
            else
            {
                resultat = "Chrono [" + chronoId + "] non lancé";
            }
            return resultat;
        }

        /// <summary>
        /// Supprime un chrono
        /// </summary>
        public void RemoveChrono(string chronoId)
        {
            Stopwatch chrono;
            _chronos.TryGetValue(chronoId, out chrono);
            if (chrono != null)
            {
                _chronos.Remove(chronoId);
            }
        }

        /// <summary>
        /// Returns 0 for an unknown id, which cannot be told apart from a chrono that measured
        /// nothing.
        /// </summary>
        internal long GetEnlapedTime(string chronoId)
        {
            Stopwatch chrono;
            _chronos.TryGetValue(chronoId, out chrono);
            if (chrono != null)
            {
                return chrono.ElapsedMilliseconds;
            }
            return 0L;
        }

        /// <summary>
        /// Initialisation du test
        /// </summary>
        public virtual void TestInitialize()
        {
        }

        /// <summary>
        /// Nettoyage du test
        /// </summary>
        public virtual void TestCleanup()
        {
        }

        /// <summary>
        /// Retourne la valeur d'un paramètre, null s'il n'existe pas
        /// </summary>
        public string GetParameter(string parameterName)
        {
            string valeur = null;
            // Parameters must be set before any lookup; a null dictionary throws here.
            if (Parameters.ContainsKey(parameterName))
            {
                valeur = Parameters[parameterName];
            }
            return valeur;
        }

        /// <summary>
        /// Retourne la valeur typée d'un paramètre, la valeur par défaut s'il n'existe pas
        /// </summary>
        public TType GetParameter<TType>(string parameterName) where TType : struct
        {
            string valeur = GetParameter(parameterName);
            TType resultat;
            if (valeur != null)
            {
                resultat = ConvertStringTo<TType>(valeur);
            }
            else
            {
                // A missing parameter gives default(TType), e.g. 0 or false, not an error.
                resultat = default(TType);
            }
            return resultat;
        }

        private TType ConvertStringTo<TType>(string value) where TType : struct
        {
            object resultat = ConvertStringTo<TType>(value, null);
            return resultat == null ? default(TType) : (TType)resultat;
        }

        /// <summary>
        /// Convertit une chaîne dans le type donné
        /// </summary>
        public object ConvertStringTo<TType>(string value, Type enumType) where TType : struct
        {
            return ConvertStringTo(typeof(TType).Name, value, enumType);
        }

        /// <summary>
        /// The type is matched by its CLR name in upper case, so "Int32" and "INT" both hit the
        /// same case; an unmatched name or an empty value returns null.
        /// </summary>
        private object ConvertStringTo(string type, string value, Type enumType)
        {
            object resultat = null;
            char[] separateurs = new char[] { ',', '.' };

            if (!string.IsNullOrEmpty(value))
            {
                switch (type.ToUpperInvariant())
                {
                    case "SHORT":
                    case "INT16":
                        // Compares against Boolean text, "True" or "False", case-sensitively.
                        if (value.Equals(true.ToString()))
                        {
                            resultat = (short)1;
                        }
                        else if (value.Equals(false.ToString()))
                        {
                            resultat = (short)0;
                        }
                        else
                        {
                            resultat = short.Parse(value, CultureInfo.InvariantCulture);
                        }
                        break;
                    case "INT32":
                    case "INT":
                        // Cuts at the first ',' then the first '.', so "12,5" and "12.5" both give
                        // 12 by truncation, not rounding.
                        foreach (char separateur in separateurs)
                        {
                            value = value.Split(new char[] { separateur })[0];
                        }
                        resultat = int.Parse(value, CultureInfo.InvariantCulture);
                        break;
                    case "INT64":
                    case "LONG":
                        resultat = long.Parse(value, CultureInfo.InvariantCulture);
                        break;
                    case "DOUBLE":
                        resultat = double.Parse(value, CultureInfo.InvariantCulture);
                        break;
                    case "FLOAT":
                    case "SINGLE":
                        resultat = float.Parse(value, CultureInfo.InvariantCulture);
                        break;
                    case "DECIMAL":
                        // A comma decimal separator is turned into a dot so "3,14" parses as 3.14
                        // under invariant culture.
                        value = value.Replace(',', '.');
                        resultat = decimal.Parse(value, NumberStyles.Float, CultureInfo.InvariantCulture);
                        break;
                    case "STRING":
                        resultat = value;
                        break;
                    case "BOOLEAN":
                        switch (value.ToUpperInvariant())
                        {
                            case "TRUE":
                            case "1":
                                return true;
                            case "0":
                            case "FALSE":
                                return false;
                            default:
                                // Boolean values leave the method directly; anything other than
                                // TRUE/FALSE/1/0 throws.
                                throw new InvalidCastException("You can't cast that value to a bool!");
                        }
                    case "GUID":
                        resultat = new Guid(value);
                        break;
                    case "DATETIME":
                        resultat = DateTime.Parse(value, CultureInfo.InvariantCulture);
                        break;
                    case "COLOR":
                        resultat = value;
                        break;
                }
            }

            return resultat;
        }

        private int GetUserIdByLogin(string login)
        {
            int intLogin = 0;

            if (!string.IsNullOrEmpty(login))
            {
                //Retourne différentes correspondances à une expression régulière.
                //Les expressions régulières fournissent un langage extrêmement puissant permettant la recherche, l'édition et la modification dans les données textuelles."
                //""\\d+" --> expression régulière qui correspond à l’expression - Une ou plusieurs occurrences d’un chiffre"
                MatchCollection match = Regex.Matches(login, "\\d+", RegexOptions.None, Constants.RegexDefaultMatchTimeout);

                // Only the last digit block is kept, e.g. "EV12-128" gives 128; a login without
                // digits gives 0.
                if (match != null && match.Count > 0)
                {
                    // si plusieurs blocs de chiffres au départ
                    //Prendre le dernier qui correspond à l'id--> exemples: EV12.128 ou EV12-128 ou E12_128 ou ..

                    TryParseStringTo<int>(match[match.Count - 1].Value, out intLogin);
                }
            }

            return intLogin;
        }

        /// <summary>
        /// TryParse qu'il convient pour les structures.
        /// </summary>
        private bool TryParseStringTo<TType>(string value, out TType result) where TType : struct
        {
            bool find = false;
            object tmp = null;

            if (typeof(TType) == typeof(Guid))
            {
                Guid guidTmp;
                find = Guid.TryParse(value, out guidTmp);
                tmp = guidTmp;
            }
            else if (typeof(TType) == typeof(int))
            {
                int intTmp = 0;
                find = int.TryParse(value, out intTmp);
                tmp = intTmp;
            }
            else if (typeof(TType) == typeof(short))
            {
                short shortTmp = 0;
                find = short.TryParse(value, out shortTmp);
                tmp = shortTmp;
            }
            else if (typeof(TType) == typeof(DateTime))
            {
                DateTime dateTimeTmp;
                find = DateTime.TryParse(value, out dateTimeTmp);
                tmp = dateTimeTmp;
            }
            else if (typeof(TType) == typeof(decimal))
            {
                decimal decimalTmp;
                find = decimal.TryParse(value, out decimalTmp);
                tmp = decimalTmp;
            }

            // Only Guid, int, short, DateTime and decimal are handled; any other type leaves tmp
            // null and the unboxing throws.
            result = ((TType)tmp);

            return find;
        }

        #endregion

        #region Membres

        private ServiceDiagnosticsHelper _serviceDiagnosticsHelper;

        private Dictionary<string, Stopwatch> _chronos = new Dictionary<string, Stopwatch>();

        #endregion
    }
}
