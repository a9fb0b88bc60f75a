using Lanlavik.Compta.ComptaGenerale.GestionEntreprises;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Echanges.MideVo.InvoiceSync.IntegrationFacture;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.Diagnostics.Tracing;
using Lanlavik.Progiciel.Data.Licence;
using System;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.InvoiceSync.IntegrationFacture
{
    /// <summary>
    /// Ensemble des règles relatives à l'intégration de facture.
    /// </summary>
    public static class IntegrerFactureRules
    {
        #region Constantes

        /// <summary>
        /// Nom de l'utilisateur qui fera les traitements sur les factures intégrées.
        /// </summary>
        public static readonly string Utilisateur = "FACTELEC";

        private const int ReferenceIdTailleMax = 87;
        private const int NomFichierTailleMax = 260;

        #endregion Constantes

        /// <summary>
        /// Effectue une validation en vue de l'intégration d'une facture et renvoi un résultat
        /// </summary>
        /// <param name="dto">Objet Dto contenant les données à valider</param>
        /// <returns>Résultat métier avec les informations des validations effectuées</returns>
        public static BusinessResult Valider(IntegrerFactureRequest dto)
        {
            var br = new BusinessResult();

            if (dto == null)
            {
                // A null request stops here; checking its fields would throw.
                Obligatoire(br, nameof(IntegrerFactureRequest));
                return br;
            }

            if (string.IsNullOrEmpty(dto.ReferenceId))
            {
                Obligatoire(br, nameof(dto.ReferenceId));
            }

            if (string.IsNullOrEmpty(dto.NomFichier))
            {
                Obligatoire(br, nameof(dto.NomFichier));
            }

            // Rejects InvoiceType values that are not defined members of the enum, such as an
            // integer cast from outside its range.
            if (!Enum.GetValues(typeof(EnumInvoiceType)).Cast<EnumInvoiceType>().Any(x => x == dto.InvoiceType))
            {
                Obligatoire(br, nameof(dto.InvoiceType));
            }

            // Amounts and piece date are required only for Lifecycle invoices; other types may
            // leave them null.
            if (dto.InvoiceType == EnumInvoiceType.Lifecycle)
            {
                if (dto.MontantTotalHT == null)
                {
                    Obligatoire(br, nameof(dto.MontantTotalHT));
                }
                if (dto.MontantTotalTTC == null)
                {
                    Obligatoire(br, nameof(dto.MontantTotalTTC));
                }
                if (dto.DatePiece == null)
                {
                    Obligatoire(br, nameof(dto.DatePiece));
                }
            }

            // The value Neant counts as missing, the same as null.
            if (dto.PDPOrigine == null || CFGIP.General.Parametres.Tiers.TypeFacturationElectroniqueClient.Neant.Equals(dto.PDPOrigine))
            {
                Obligatoire(br, nameof(dto.PDPOrigine));
            }

            // The null-conditional makes a null field skip the length check; it is already
            // reported as required above.
            if (dto.ReferenceId?.Length > ReferenceIdTailleMax)
            {
                TailleMax(br, nameof(dto.ReferenceId), ReferenceIdTailleMax);
            }

            if (dto.NomFichier?.Length > NomFichierTailleMax)
            {
                TailleMax(br, nameof(dto.NomFichier), NomFichierTailleMax);
            }

            // The SIRET check runs even when earlier checks fail, so all violations are returned
            // together.
            br.Merge(SiretRules.VerifierSiret(dto.SiretVendeur));

            return br;
        }

        #region Ajout d'erreurs

        private static void Obligatoire(BusinessResult br, string champ)
        {
            br.AddError(COBusinessErrorKinds.DonneeObligatoire,
                IntegrerFactureResx.Id(nameof(IntegrerFactureResx.ChampNonNullOuVide)),
                champ);
        }

        private static void TailleMax(BusinessResult br, string champ, int tailleMax)
        {
            br.AddError(COBusinessErrorKinds.DonneeIncorrecte,
                IntegrerFactureResx.Id(nameof(IntegrerFactureResx.ChampTailleMax)),
                champ, tailleMax);
        }
        #endregion

        /// <summary>
        /// Tracer les erreurs survenues sur l'intégration
        /// </summary>
        /// <param name="typeCommunication">Type de communication appelant l'intégration</param>
        /// <param name="dto">Données envoyé en entrée</param>
        /// <param name="brTraitement">Résultat de l'intégration</param>
        public static void Tracer(TypeCommunication typeCommunication, IntegrerFactureRequest dto, BusinessResult brTraitement)
        {
            TraceEventParameters param = new TraceEventParameters();
            // Null text fields are traced as "" so each property is always present.
            param.SetProperty("DossierId", dto.DossierId.ToString());
            param.SetProperty("ReferenceId", dto.ReferenceId ?? "");
            param.SetProperty("NomFichier", dto.NomFichier ?? "");
            param.SetProperty("PDPOrigine", dto.PDPOrigine.ToString());
            // A null result is treated as no error, so only a failed result adds the "Erreurs"
            // property.
            if (brTraitement?.IsSuccess == false)
            {
                // erreur traçage en retour si erreurs
                param.SetProperty("Erreurs", brTraitement.GetAllViolationMessages());
            }
            // The event name ends with the communication type, for example
            // "CO.InvoiceSync.IntegrerFacture.API".
            Trace.TrackEvent($"CO.InvoiceSync.IntegrerFacture.{typeCommunication}", param);
        }

    }
}
