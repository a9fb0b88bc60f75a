using System.Collections.Generic;
using System.Globalization;
using Lanlavik.Compta.ComptaGenerale.Common.Dictionnaire.Interop;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Data;
using Lanlavik.Runtime.InteropServices;
using Lanlavik.Runtime.InteropServices.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Common.Interop.Dictionnaire
{
    /// <summary>
    /// Service d'interop pour les dictionnaires de la comptabilité générale..
    /// </summary>
    public class DictionnaireServiceInteropSender :CONativeObjectBase
    {
        private const string CalculerListeDico = "CalculerListeDico";

        #region Constructeur

        /// <summary>
        /// Constructeur.
        /// </summary>
        public DictionnaireServiceInteropSender() : base("TDictionnaireServiceInteropReceiver")
        {
        }

        #endregion

        #region Méthodes publiques / protégés

        /// <summary>
        /// Lire la valeur d'une variable dictionnaire.
        /// </summary>
        /// <param name="dictionnaire">code du dictionnaire.</param>
        /// <param name="dossier">code du dossier.</param>
        /// <param name="typeEcriture">code du type d'écriture.</param>
        /// <param name="exercice">code de l'exercice.</param>
        /// <param name="variable">nom de la variable à lire.</param>
        /// <returns>la valeur de la variable.</returns>
        public string LireVariable(string dictionnaire, string dossier, string typeEcriture, int exercice, string variable)
        {
            DictionnaireComptaInterop param = new DictionnaireComptaInterop {Dictionnaire = dictionnaire, Dossier = dossier, TypeEcriture = typeEcriture, Exercice = exercice, Variable = variable};
            string xmlParam = SoapFormater.Serialize(param);

            // This overload returns no BusinessResult. Host failures only appear as a reply that
            // fails to deserialize.
            xmlParam = ExecuteToNativeWorld("LireVariable", xmlParam);

            SoapFormater.DeserializeString(xmlParam, out param);
            // If the reply cannot be deserialized, an empty string is returned instead of null.
            if (param != null) return param.Valeur;

            return string.Empty;
        }

        /// <summary>
        /// Lire la valeur d'une variable dictionnaire pour les écritures c'est à dire :
        /// - type écriture = fi
        /// - exercice = 0
        /// </summary>
        /// <param name="dictionnaire">code du dictionnaire.</param>
        /// <param name="dossier">code du dossier.</param>
        /// <param name="variable">nom de la variable à lire.</param>
        /// <returns>la valeur de la variable.</returns>
        public string LireVariable(string dictionnaire, string dossier, string variable)
        {
            // Entry reads use type "fi" and fiscal year 0.
            return LireVariable(dictionnaire, dossier, "fi", 0, variable);
        }

        /// <summary>
        /// Calcule les dictionnaires.
        /// </summary>
        /// <param name="listeCodeDico">code des dictionnaire àcalculer.</param>
        /// <param name="infoPeriode">informations du classeur.</param>
        /// <returns>info busines result</returns>
        public BusinessResult CalculerDictionnaires(List<string> listeCodeDico, InfoPeriodeClasseurInterop infoPeriode)
        {
            BusinessResult res;

            string xmlParam = SoapFormater.Serialize(ConstruireCalculListeDicoInterop(listeCodeDico, infoPeriode));
            ExecuteToNativeWorld(CalculerListeDico, xmlParam, out res);
            return res;
        }

        /// <summary>
        /// Lire une variable dictionnaire booléenne.
        /// </summary>
        /// <param name="dictionnaire">code du dictionnaire.</param>
        /// <param name="dossier">code du dossier.</param>
        /// <param name="variable">nom de la variable à lire.</param>
        /// <returns>valeur de la variable booléenne.</returns>
        public bool LireVariableBooleenne(string dictionnaire, string dossier, string variable)
        {
            // An empty value, from a failed read, makes ConvertToBoolean throw a FormatException.
            return ConvertToBoolean(LireVariable(dictionnaire, dossier, variable));
        }

        /// <summary>
        /// Convertir le format d'un variable dictionnaire interop en boolen.
        /// </summary>
        /// <param name="valeur">vaaleur de du dico interop.</param>
        /// <returns>la valeur.</returns>
        public static bool ConvertToBoolean(string valeur)
        {
            // The value is parsed as an integer, and any nonzero value is true. Example: "0" gives
            // false and "2" gives true. Text such as "true" throws a FormatException.
            return System.Convert.ToBoolean(System.Convert.ToInt32(valeur, CultureInfo.InvariantCulture), CultureInfo.InvariantCulture);
        }

        #endregion

        #region Methodes privées

        private static CalculListeDicoInterop ConstruireCalculListeDicoInterop(List<string> listeCodeDico, InfoPeriodeClasseurInterop infoPeriode)
        {
            CalculListeDicoInterop result = new CalculListeDicoInterop();
            result.Params = infoPeriode;
            result.ListeDico = new StringInteropCollectionContainer();
            result.ListeDico.Items = new List<StringInterop>();
            // A null list throws here, while an empty list sends a request with no dictionaries.
            foreach (string codeDico in listeCodeDico)
            {
                result.ListeDico.Items.Add(new Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Interop.StringInterop() { Valeur = codeDico });
            }

            return result;
        }

        #endregion
    }
}
