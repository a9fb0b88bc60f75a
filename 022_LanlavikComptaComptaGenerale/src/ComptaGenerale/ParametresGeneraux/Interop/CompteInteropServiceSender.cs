/*
 * Sends account commands from this side to a native receiver named
 * "TCompteInteropServiceReceiver", which is passed to the base constructor, through the inherited
 * ExecuteToNativeWorld. Each public method builds a string payload: a raw account code, an
 * exercise code formatted with the invariant culture, or an entity serialized with SoapFormater.
 * It sends the payload under one of the command constants and merges the BusinessResult returned
 * through the out parameter into its own result. The reply string is read only when that merge
 * leaves the result successful. The class holds no state of its own, only constant command names.
 */
#region Usings

using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Interop;
using Lanlavik.Compta.ComptaGenerale.Interop;
using Lanlavik.Compta.Common.Interop;
using Lanlavik.Data;
using Lanlavik.Runtime.InteropServices.Serialization;
using System;
using System.Collections.Generic;
using System.Globalization;


#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Interop
{
    /// <summary>
    /// Classe de communication de GC vers Saas.
    /// </summary>
    public class CompteInteropServiceSender : CONativeObjectBase
    {
        #region Constantes

        /// <summary>
        /// Each value is sent as-is as the command name, so changing a string changes which command
        /// the receiver is asked to run.
        /// </summary>
        private const string CST_COMMAND_GCGI_AUTORISER_SUPPRESSION_COMPTE = "GCGIAutoriserSuppressionCompte";
        private const string CST_COMMAND_AUTORISER_SUPPRESSION_COMPTE = "AutoriserSuppressionCompte";
        private const string CST_COMMAND_DONNER_COMPTES_UTILISES = "DonnerComptesUtilises";
        private const string CST_COMMAND_RETAILLER_COMPTES = "RetaillerComptes";
        private const string CST_COMMAND_RECODIFIER_COMPTES = "RecodifierComptes";
        #endregion

        #region Constructeurs

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="CompteInteropServiceSender"/>.
        /// </summary>
        public CompteInteropServiceSender()
            : base("TCompteInteropServiceReceiver")
        {
        }

        #endregion


        #region Méthodes publiques

        /// <summary>
        /// Comptes sensibles pour la GC
        /// </summary>
        /// <param name="compte">Compte</param>
        /// <returns>Renvoie True si le compte est utilisé</returns>
        public BusinessResult<bool> GCGIAutoriserSuppressionCompte(string compte)
        {
            var resultInterop = new BusinessResult<bool>();
            // The out result carries the errors reported by the call, and the reply string is
            // interpreted only if none were merged.
            string result = ExecuteToNativeWorld(CST_COMMAND_GCGI_AUTORISER_SUPPRESSION_COMPTE, compte, out BusinessResult result_temp);
            resultInterop.Merge(result_temp);
            if (resultInterop.IsSuccess)
            {
                // Only the exact reply "1" gives true; "0", an empty reply or "1 " all give false.
                resultInterop.Value = string.Equals(result, "1") ? true : false;
            }
            return resultInterop;
        }

        public BusinessResult<bool> AutoriserSuppressionCompte(string compte)
        {
            var resultInterop = new BusinessResult<bool>();
            var resultCompte = new BusinessResult();
            // Same pattern as GCGIAutoriserSuppressionCompte, only the command differs: true is
            // returned only for the exact reply "1".
            string result = ExecuteToNativeWorld(CST_COMMAND_AUTORISER_SUPPRESSION_COMPTE, compte, out resultCompte);
            resultInterop.Merge(resultCompte);
            if (resultInterop.IsSuccess)
            {
                resultInterop.Value = string.Equals(result, "1") ? true : false;
            }
            return resultInterop;
        }

        /// <summary>
        /// Répond à la demande DonnerComptesUtilises.
        /// </summary>
        /// <param name="codeExercice">le code de l'exercice visé.</param>
        /// <returns>une chaîne de caractère aggrégeant les comptes utilisés dans l'exercice donné.</returns>
        public BusinessResult<List<string>> DonnerComptesUtilises(int codeExercice)
        {
            // Value starts as an empty list, so a failed call still returns a non-null, empty
            // list.
            var result = new BusinessResult<List<string>>()
            {
                Value = new List<string>()
            };
            var resultCompte = new BusinessResult();

            // The invariant culture keeps the number's text independent of the user's regional
            // settings, e.g. 12 is always sent as "12".
            string resultOperation = ExecuteToNativeWorld(CST_COMMAND_DONNER_COMPTES_UTILISES,
                                                    codeExercice.ToString(CultureInfo.InvariantCulture), out resultCompte);
            result.Merge(resultCompte);
            if(result.IsSuccess)
            {
                // The reply is split on single spaces, so "401 411" gives two entries. Doubled,
                // leading or trailing spaces add empty strings to the list, and an empty reply
                // gives one empty entry.
                var listeCompte = resultOperation.Split(' ');
                result.Value.AddRange(listeCompte);
            }

            return result;
        }

        public BusinessResult RetailleCpt(int tailleCpt, string codeDossier, bool estEntrepriseFacturante)
        {
            var resutlInterop = new BusinessResult();
            // The three parameters travel in one SOAP-serialized entity; estEntrepriseFacturante
            // fills EstDossierFacturant.
            var retailleCptEntity = new RetailleCptInteropEntity();
            retailleCptEntity.TailleCpt = tailleCpt;
            retailleCptEntity.CodeDossier = codeDossier;
            retailleCptEntity.EstDossierFacturant = estEntrepriseFacturante;
            // The reply string is discarded; only the success or errors of the call are returned.
            ExecuteToNativeWorld(CST_COMMAND_RETAILLER_COMPTES, SoapFormater.Serialize(retailleCptEntity), out resutlInterop);
            return resutlInterop;
        }

        /// <summary>
        /// Recodifier les comptes demandés
        /// </summary>
        /// <param name="codeExerciceDebut">Code de l'exercice de début</param>
        /// <param name="codeExerciceFin">Code de l'exercice de fin</param>
        /// <param name="listeCorrespondance">Liste correspondant chaque compte source à son nouveau compte</param>
        /// <returns>Le résultat du service.</returns>
        public BusinessResult RecodifierListeCompte(int codeExerciceDebut, int codeExerciceFin, Dictionary<string, string> listeCorrespondance)
        {
            var result = new BusinessResult();
            var contenu = new ContenuRecodifCompteInterop();
            contenu.CodeExoDebut = codeExerciceDebut;
            contenu.CodeExoFin = codeExerciceFin;
            // Each dictionary entry becomes one source/destination pair, e.g. {"401000": "401100"}
            // gives CompteSource "401000" and CompteDestination "401100". Dictionary keys are
            // unique, so each source account is sent once.
            contenu.InfoCompteCollection = new List<InfoUnitaireRecodifCompteInterop>();

            foreach(KeyValuePair<string, string> kvp in listeCorrespondance)
            {
                contenu.InfoCompteCollection.Add(new InfoUnitaireRecodifCompteInterop() {CompteSource = kvp.Key, CompteDestination = kvp.Value});
            }

            // As with RetailleCpt, only the call's result is returned and the reply string is
            // ignored.
            ExecuteToNativeWorld(CST_COMMAND_RECODIFIER_COMPTES, SoapFormater.Serialize(contenu), out result);
            return result;
        }


        #endregion
    }
}
