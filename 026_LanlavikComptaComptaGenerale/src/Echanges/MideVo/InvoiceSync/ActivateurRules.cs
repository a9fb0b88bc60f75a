using Lanlavik.Compta.Echanges.MideVo.InvoiceSync.IntegrationFacture;
using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Diagnostics.Tracing;
using System;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync
{
    /// <summary>
    /// Ensemble des règles lors de l'activation d'un connecteur.
    /// </summary>
    public static class ActivateurRules
    {
        /// <summary>
        /// Valider la création du l'inscription au connecteur
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="siret">Identifiant SIRET</param>
        /// <param name="abonnementId">Identifiant d'abonnement</param>
        /// <param name="pdp">PDP utilisé</param>
        /// <returns>Résultat de la validation</returns>
        public static BusinessResult ValiderInitialiser(Guid dossierId, string siret, string abonnementId, string pdp)
        {
            BusinessResult br = new BusinessResult();

            // Each missing field adds its own violation, so several "required" errors can come
            // back together.
            DossierIdObligatoire(br, dossierId);

            if (siret.IsNullOrEmpty())
            {
                Obligatoire(br, "siret");
            }
            if (abonnementId.IsNullOrEmpty())
            {
                Obligatoire(br, "abonnementId");
            }
            if (pdp.IsNullOrEmpty())
            {
                Obligatoire(br, "pdp");
            }
            // This also runs when abonnementId is null or empty, so an empty value reports both
            // "required" and "expected a Guid".
            if (!Guid.TryParse(abonnementId, out _))
            {
                ValeurAttendue(br, "L' \"AbonnementId\"", "un Guid");
            }

            return br;
        }

        /// <summary>
        /// Valider la désactivation de l'inscription au connecteur
        /// </summary>
        /// <param name="dossierId">Identifiant du dossier.</param>
        /// <param name="abonnementId">Identifiant d'abonnement.</param>
        /// <returns>Résultat de la validation</returns>
        public static BusinessResult ValiderDesactiver(Guid dossierId, string abonnementId)
        {
            BusinessResult br = new BusinessResult();

            DossierIdObligatoire(br, dossierId);

            if (abonnementId.IsNullOrEmpty())
            {
                Obligatoire(br, "abonnementId");
            }
            // As in ValiderInitialiser, a null or empty abonnementId gives both the "required" and
            // the Guid-format error.
            if (!Guid.TryParse(abonnementId, out _))
            {
                ValeurAttendue(br, "L' \"AbonnementId\"", "un Guid");
            }

            return br;
        }

        /// <summary>
        /// Traçage des erreurs lors de la désactivation du connecteur. Un connecteur est marqué en supression tant qu'il existe des incohénrences.
        /// </summary>
        /// <param name="br">Résultat de la méthode.</param>
        /// <returns>Objet de tracage.</returns>
        public static TraceEventParameters TraceErreurDesactivation(BusinessResult br)
        {
            // On success the returned parameters are empty, with no trace keys set.
            TraceEventParameters param = new TraceEventParameters();
            if (br.IsSuccess)
            {
                return param;
            }

            // Grouping by error kind gives one trace property per key. Two unknown kinds both map
            // to "ErreursAutre", and the second SetProperty then overwrites the first.
            foreach (var groupebr in br.AllViolations().GroupBy(violation => violation.ErrorKind))
            {
                string cleTrace = AdapteCodeErreurEnCleTrace(groupebr.Key);

                AjouterErreur(param, groupebr, cleTrace);
            }

            return param;
        }

        /// <summary>
        /// Maps an error code to a trace property name; unknown codes fall back to "ErreursAutre".
        /// </summary>
        private static string AdapteCodeErreurEnCleTrace(int codeErreur)
        {
            if (codeErreur == COBusinessErrorKinds.Echanges.InvoiceSync.ChangerConnecteur)
            {
                return "ErreursConnecteurEFacture";
            }

            if (codeErreur == COBusinessErrorKinds.Echanges.InvoiceSync.SupprimerDossier)
            {
                return "ErreursSuppressionDossierIS";
            }

            return "ErreursAutre";
        }

        #region Méthodes privées

        private static void AjouterErreur(TraceEventParameters param, System.Collections.Generic.IEnumerable<BusinessViolation> violations, string cleTrace)
        {
            // Each message is written as "- message" followed by a newline, one line per
            // violation.
            param.SetProperty(cleTrace, string.Concat(violations.Select(x => "- " + x.Message + Environment.NewLine)));
        }

        /// <summary>
        /// Ajoute l'erreur de dossier Id manquant.
        /// </summary>
        /// <param name="br">Objet BusinessResult</param>
        /// <param name="dossierId"> Identifiant du dossier</param>
        private static void DossierIdObligatoire(BusinessResult br, Guid dossierId)
        {
            // GuidHelper treats Guid.Empty as missing, so an all-zero dossier identifier is
            // refused.
            if (GuidHelper.IsNullOrEmpty(dossierId))
            {
                Obligatoire(br, "dossierId");
            }
        }

        /// <summary>
        /// Ajoute une erreur dans le résultat
        /// </summary>
        /// <param name="br">Objet de résultat</param>
        /// <param name="champ">Nom du champ obligatoire.</param>
        private static void Obligatoire(BusinessResult br, string champ)
        {
            br.AddError(COBusinessErrorKinds.DonneeObligatoire,
                IntegrerFactureResx.Id(nameof(IntegrerFactureResx.ChampNonNullOuVide)),
                champ);
        }

        /// <summary>
        /// Ajoute une erreur dans le résultat
        /// </summary>
        /// <param name="br">Objet de résultat</param>
        /// <param name="parametres">Paramètres du message d'erreur.</param>
        private static void ValeurAttendue(BusinessResult br, params object[] parametres)
        {
            br.AddError(COBusinessErrorKinds.DonneeObligatoire,
                IntegrerFactureResx.Id(nameof(IntegrerFactureResx.ValeurAttendue)),
                parametres);
        }
        #endregion
    }
}
