using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Newtonsoft.Json;
using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Lanlavik.Compta.Plateforme.Accesseurs.Transverses
{
    /// <summary>
    /// Cette classe gère le traitement des erreurs renvoyées par la plateforme
    /// (lorsque le statut HTTP renvoyé est différent de HttpStatusCode.OK)
    /// </summary>
    public static class ErreurPlateformeHelper
    {
        private const string ResxBase = "ComptaGenerale.Echanges.Plateforme.Erreurs";


        /// <summary>
        /// Convertit le code erreur (constante LanlavikError...) en
        /// Kind (attribut <see cref="BusinessErrorKindAttribute"/>)
        /// </summary>
        private static int CodeErreurEnErrorKind(string codeErreur)
        {
            // Any code not listed below, including null, keeps this default, so an unknown
            // platform error is still reported as a bad request.
            int resultat = Compta.Common.COBusinessErrorKinds.Echanges.Plateforme.BadRequest;
            switch (codeErreur)
            {
                case "PI_AD_0001":
                    resultat = Compta.Common.COBusinessErrorKinds.Echanges.Plateforme.DomaineInexistant;
                    break;

                case "PI_AD_0002":
                    resultat = Compta.Common.COBusinessErrorKinds.Echanges.Plateforme.DossierInexistant;
                    break;

                case "PI_AD_0004":
                    resultat = Compta.Common.COBusinessErrorKinds.Echanges.Plateforme.CodeDossierIncoherent;
                    break;

                case "PI_AD_0010":
                    resultat = Compta.Common.COBusinessErrorKinds.Echanges.Plateforme.CodeTemporaireIncorrect;
                    break;

                case "PI_EC_0001":
                    resultat = Compta.Common.COBusinessErrorKinds.Echanges.Plateforme.FichierInterditPourDossier;
                    break;

                case "PI_BI_0003":
                    resultat = Compta.Common.COBusinessErrorKinds.Echanges.Plateforme.UtilisateurBINonPresent;
                    break;

                // Erreurs spécifiques ElreNex
                case "PI_ELRENEX_0001":
                case "PI_ELRENEX_0002":
                case "PI_ELRENEX_0004":
                case "PI_ELRENEX_0005":
                case "PI_ELRENEX_0006":
                    resultat = Compta.Common.COBusinessErrorKinds.Echanges.Plateforme.ErreursElreNex;
                    break;

                // Erreur spécifique ElreNex suppression domaine inconnu
                case "PI_ELRENEX_0003":
                    resultat = Compta.Common.COBusinessErrorKinds.Echanges.Plateforme.ErreursElreNexDomaineIconnu;
                    break;
                // Erreurs spécifiques CyneBexFact
                case "PI_ISANETFACT_0001":
                    resultat = Compta.Common.COBusinessErrorKinds.Echanges.Plateforme.ErreursCynebexFact;

                    break;

                case "PI_ISANETFACT_0002":
                    resultat = Compta.Common.COBusinessErrorKinds.Echanges.Plateforme.ErreursCynebexFact_EntrepriseInexistante;

                    break;

                case "PI_ISANETFACT_0003":
                    resultat =
                        Compta.Common.COBusinessErrorKinds.Echanges.Plateforme.ErreursCynebexFact_IdentifiantsIncorrects;
                    break;

                default:
                    break;
            }

            return resultat;
        }

        /// <summary>
        /// Convertit le code erreur (constante LanlavikError...) en clé
        /// dans les ressources.<br access="public" />
        /// Exemple : PI_AD_0001 -> ComptaGenerale.Echanges.Plateforme.Erreurs.PI_AD.0001
        /// </summary>
        private static string CodeErreurEnRessourceString(string codeErreur)
        {
            // The key splits on the last underscore, so "PI_ELRENEX_0003" gives prefix
            // "PI_ELRENEX" and suffix "0003", never a three-part split.
            int indexDernierUnderscore = codeErreur.LastIndexOf("_", StringComparison.OrdinalIgnoreCase);
            int tailleCodeErreur = codeErreur.Length;
            string result = "";

            // A code with no underscore, or one starting with it, yields an empty key rather than
            // a malformed one.
            if (indexDernierUnderscore > 0)
            {
                // Example: "PI_AD_0001" has its last underscore at index 5 and length 10; removing
                // 5 characters from index 5 leaves "PI_AD", removing the first 6 leaves "0001",
                // giving ResxBase + ".PI_AD.0001".
                result = string.Format(CultureInfo.InvariantCulture, "{0}.{1}.{2}",
                    ResxBase,
                    codeErreur.Remove(indexDernierUnderscore, tailleCodeErreur - indexDernierUnderscore),
                    codeErreur.Remove(0, indexDernierUnderscore + 1));
            }

            return result;
        }

        #region Transformer erreurs plateforme

        /// <summary>
        /// Transforme l'erreur plateforme passée en paramètre en erreur à ajouter dans le business result
        /// </summary>
        public static void TransformerErreurPlateformeEnBusinessResult(BusinessResultViolation erreurPlateforme,
            BusinessResult brAAlimenter)
        {
            // A violation without a code is dropped silently, since neither a kind nor a resource
            // key could be derived from it.
            if (erreurPlateforme != null &&
                brAAlimenter != null &&
                !string.IsNullOrEmpty(erreurPlateforme.Code))
            {
                // A message sent by the platform wins over the local resource text; the resource
                // key is only used when the platform gave none.
                if (string.IsNullOrEmpty(erreurPlateforme.Message))
                {
                    brAAlimenter.AddError(CodeErreurEnErrorKind(erreurPlateforme.Code),
                        CodeErreurEnRessourceString(erreurPlateforme.Code));
                }
                else
                {
                    brAAlimenter.AddError(CodeErreurEnErrorKind(erreurPlateforme.Code), erreurPlateforme.Message);
                }
            }
        }

        /// <summary>
        /// Returns false only when the body is empty, so the caller knows no error was added; every
        /// non-empty body adds at least one error, except a bad request whose JSON deserializes to
        /// null.
        /// </summary>
        internal static bool AnalyseErreurDepuisStream(Stream stream, BusinessResult brToFill, bool isBadRequest = false)
        {
            // The body is decoded as Latin-1 unless a byte order mark says otherwise, because
            // detectEncodingFromByteOrderMarks is true.
            using (StreamReader reader = new StreamReader(stream,
                Encoding.GetEncoding("iso-8859-1"),
                true))
            {
                string jsonText = reader.ReadToEnd();

                if (string.IsNullOrEmpty(jsonText))
                {
                    return false;
                }

                if (isBadRequest)
                {
                    // A bad request wraps the real error in a Message property, whose text may
                    // itself be JSON and is parsed a second time below.
                    var badRequest = JsonConvert.DeserializeObject<BadRequestMessage>(jsonText);

                    if (badRequest != null)
                    {
                        // Message is assumed non-null here; only a value starting with a brace is
                        // tried as a violation container, anything else is reported as is.
                        if (badRequest.Message.StartsWith("{", StringComparison.OrdinalIgnoreCase))
                        {
                            try
                            {
                                // Only the inner parse is guarded; a malformed outer body throws
                                // JsonReaderException to the caller.
                                var violationContainer =
                                    JsonConvert.DeserializeObject<ViolationContainer>(badRequest.Message);

                                // La présence de la propriété ViolationContainer.Errors nous informe que nous sommes sur
                                // une erreur issue de l'ancien mécanisme d'émission de violations :
                                if (violationContainer != null && violationContainer.Errors != null)
                                {
                                    foreach (BusinessResultViolation violation in violationContainer.Errors)
                                    {
                                        TransformerErreurPlateformeEnBusinessResult(violation, brToFill);
                                    }
                                }
                                // sinon : on est sur un message d'erreur pas structuré ( o BusinessViolationException quand le body n'est pas un JSON valide)
                                else
                                {
                                    brToFill.AddError(COBusinessErrorKinds.Echanges.Plateforme.OtherError,
                                        badRequest.Message);
                                }

                            }
                            catch (JsonReaderException)
                            {
                                // Si la chaîne n'était pas un JSON valide, on se contente de renvoyer le message
                                // dans le BusinessResult
                                brToFill.AddError(COBusinessErrorKinds.Echanges.Plateforme.OtherError, badRequest.Message);
                            }
                        }
                        else
                        {
                            brToFill.AddError(COBusinessErrorKinds.Echanges.Plateforme.OtherError, badRequest.Message);
                        }
                    }
                }
                else
                {
                    // Other statuses carry the violation container directly in the body, without
                    // the Message wrapper.
                    AnalyseErreurDepuisText(brToFill, jsonText);
                }
            }

            return true;
        }

        /// <summary>
        /// Analyse le Json pour le transformer en Businessresult
        /// </summary>
        /// <param name="brToFill"></param>
        /// <param name="jsonText"></param>
        private static void AnalyseErreurDepuisText(BusinessResult brToFill, string jsonText)
        {
            try
            {
                // A body that is valid JSON but not an object of this shape ends up as OtherError
                // through the else branch or the catch below, keeping the raw text for the user.
                var violationContainer = JsonConvert.DeserializeObject<ViolationContainer>(jsonText);


                // La présence de la propriété ViolationContainer.Errors nous informe que nous sommes sur
                // une erreur issue de l'ancien mécanisme d'émission de violations :
                if (violationContainer != null && violationContainer.Errors != null)
                {
                    foreach (BusinessResultViolation violation in violationContainer.Errors)
                    {
                        TransformerErreurPlateformeEnBusinessResult(violation, brToFill);
                    }
                }
                // sinon : on est sur un message d'erreur pas structuré ( o BusinessViolationException quand le body n'est pas un JSON valide)
                else
                {
                    brToFill.AddError(COBusinessErrorKinds.Echanges.Plateforme.OtherError, jsonText);
                }
            }
            catch (JsonReaderException)
            {
                // Si la chaîne n'était pas un JSON valide, on se contente de renvoyer le message
                // dans le BusinessResult
                brToFill.AddError(COBusinessErrorKinds.Echanges.Plateforme.OtherError, jsonText);
            }
        }

        #endregion

        private class BadRequestMessage
        {
            /// <summary>
            /// Message
            /// </summary>
            public string Message { get; set; }
        }
    }
}
