using System.Text;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Diagnostics;
using Newtonsoft.Json;

namespace Lanlavik.Compta.Common
{
    /// <summary>
    /// Les erreurs serveur arrivant du WebApi remontées par le proxy sont sérialisées sous forme de JSON
    /// Nous évitons de tout renvoyer à l'écran en désérialisant ces erreurs
    /// </summary>
    public static class FormatWebApiErrorHelper
    {
        #region Méthodes Publiques
        /// <summary>
        /// Convertir les messages d'erreurs JSON en message s'affichant à l'écran
        /// </summary>
        /// <param name="brWebAPI">BusinessResult s'affichant à l'écran</param>
        public static void FormaterErreursWebApi(BusinessResult brWebAPI)
        {
            // Rewrites each violation message in place. A result without violations is left
            // untouched.
            if (brWebAPI.HasViolations())
            {
                foreach (BusinessViolation violation in brWebAPI.Violations)
                {
                    violation.Message = ConvertirWebApiErrorJsonEnString(violation.Message);
                }
            }
        }
        #endregion

        #region Méthodes privées

        /// <summary>
        /// Désérialiser une chaine JSON
        /// Va servir à récuperer l'entete de l'erreur serveur
        /// Ex JSON : "{"Message":"L'objet a été modifié sur le serveur","ExceptionMessage":null,"ExceptionType":"Lanlavik.Compta.ServeurPaieHypercube.Rules.ConcurrencyExceptionServeurPaie","StackTrace":null}"
        /// </summary>
        /// <param name="chaine">Chaine en JSON à désérialiser</param>
        /// <returns>Message formaté</returns>
        static string ConvertirWebApiErrorJsonEnString(string chaine)
        {
            // Default
            string resultat = chaine;

            if (!chaine.IsNullOrEmpty())
            {
                // On cherche les index où démarre et fini la chaine JSON
                int indexJsonDebut = chaine.IndexOf('{');
                int indexJsonFin = chaine.LastIndexOf('}');
                // Requires at least one character before the first '{'. A message that starts with
                // the JSON, or has no braces, is kept unchanged.
                if (indexJsonDebut > 0 && indexJsonFin > 0)
                {
                    // Découper l'entête s'affichant à l'écran
                    var entete = DonnerEntete(chaine, indexJsonDebut);
                    // Découper la chaine JSON en chaine
                    var chaineJson = DonnerChaineErreurJson(chaine, indexJsonDebut, indexJsonFin);

                    // Formater la chaine json
                    if (EstFormatJsonValide(chaineJson))
                    {
                        // On désérialize, si le JSON est corrompu on envoie l'exception pour  l'entete.
                        COWebApiViolation webApiViolation = DeserialiserStringEnCoWebApiViolation(chaineJson);

                        // Construction du message
                        if (webApiViolation != null)
                        {
                            // The message is replaced only when the JSON parses to an object.
                            // Otherwise the original text is kept.
                            resultat = ConstruireMessageDepuisCOWebApiViolation(entete, webApiViolation);
                        }
                    }
                }
            }
            return resultat;
        }

        static string ConstruireMessageDepuisCOWebApiViolation(string entete, COWebApiViolation webApiViolation)
        {
            StringBuilder stringBuider = new StringBuilder();
            stringBuider.AppendLine(entete);
            if (webApiViolation != null)
            {
                // Null fields print as nothing after their label.
                stringBuider.AppendFormatLine("Message : {0} ", webApiViolation.Message);
                stringBuider.AppendFormatLine("ExceptionType : {0} ", webApiViolation.ExceptionType);
                stringBuider.AppendFormatLine("ExceptionMessage : {0} ", webApiViolation.ExceptionMessage);
                stringBuider.AppendFormatLine("StackTrace : {0} ", webApiViolation.StackTrace);
            }
            return stringBuider.ToString();
        }

        private static bool EstFormatJsonValide(string chaine)
        {
            return !string.IsNullOrEmpty(chaine) && chaine.StartsWith("{") && chaine.EndsWith("}");
        }

        static COWebApiViolation DeserialiserStringEnCoWebApiViolation(string chaineJson)
        {
            COWebApiViolation webApiViolation = null;

            try
            {
                // Only JsonReaderException is caught. Other Json.NET exceptions, such as
                // JsonSerializationException, propagate.
                webApiViolation = JsonConvert.DeserializeObject<COWebApiViolation>(chaineJson);
            }
            catch (JsonReaderException e)
            {
                Trace.WriteLine(e.Message);
            }

            return webApiViolation;
        }

        static string DonnerChaineErreurJson(string chaine, int indexDebutJson, int indexFinJson)
        {
            return TronquerChaine(chaine, indexDebutJson, indexFinJson);
        }

        static string DonnerEntete(string chaine, int indexDebutJson)
        {
            return TronquerChaine(chaine, indexDebutJson);
        }
        /// <param name="chaine">Chaine entière JSON à tronquer</param>
        /// <param name="indexDebut">Index du début de la chaine JSON</param>
        /// <param name="indexFin">Index de fin de la chaine JSON</param>
        /// <returns>Chaîne tronquée</returns>
        private static string TronquerChaine(string chaine, int indexDebut, int? indexFin = null)
        {
            string result = string.Empty;

            try
            {
                if (indexFin == null)
                {
                    // The header stops one character before '{', so the character just before the
                    // brace is dropped too. Example: "Erreur :{...}" with '{' at 8 gives
                    // Substring(0, 7) = "Erreur ".
                    result = chaine.Substring(0, indexDebut - 1);
                }
                else
                {
                    // Length end - start + 1 keeps both braces: '{' at 8 and '}' at 20 give 13
                    // characters.
                    result = chaine.Substring(indexDebut, indexFin.Value - indexDebut + 1);
                }
            }
            catch (System.ArgumentOutOfRangeException ex)
            {
                // If an index is out of range, the whole input is returned.
                result = chaine;
                Trace.WriteLine(ex.Message);
            }

            return result;
        }
    }
    #endregion

}
