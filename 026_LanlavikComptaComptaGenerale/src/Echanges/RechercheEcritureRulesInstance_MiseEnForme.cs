/*
 * Forwards a movement lookup, and several conversions of nullable raw values (DateTime? to
 * DateTime, int? to int, int? to ProvenanceEcriture), to the static RechercheEcritureRules methods
 * of the same name. Each argument is passed unchanged and each result is returned as is.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    public partial class RechercheEcritureRulesInstance : IRechercheEcritureRules
    {
        /// <summary>
        /// Returns the Mouvement directly, not a BusinessResult. cptId, montantDebit and
        /// montantCredit stay nullable and are forwarded as given, null included.
        /// </summary>
        public Mouvement RechercherMouvementPointeDansEcriture(
            Ecriture ecriture,
            int noOrdre,
            Guid? cptId,
            decimal? montantDebit,
            decimal? montantCredit)
        {
            return RechercheEcritureRules.RechercherMouvementPointeDansEcriture(ecriture, noOrdre, cptId, montantDebit, montantCredit);
        }

        // MISE EN FORME

        /// <inheritdoc cref="RechercheEcritureRules.DonnerCollaCreation(string, int, DefinitionEchangePrestBase)"/>
        public string DonnerCollaCreation(string collaCreation, int noOrdre, DefinitionEchangePrestBase definition)
        {
            return RechercheEcritureRules.DonnerCollaCreation(collaCreation, noOrdre, definition);
        }

        /// <inheritdoc cref="RechercheEcritureRules.DonnerDateCreation(DateTime?)"/>
        public DateTime DonnerDateCreation(DateTime? dtCreation)
        {
            return RechercheEcritureRules.DonnerDateCreation(dtCreation);
        }

        /// <inheritdoc cref="RechercheEcritureRules.DonnerNoOrdre(int?)"/>
        public int DonnerNoOrdre(int? noOrdre)
        {
            // This wrapper adds no fallback of its own: the static method decides which int a null
            // noOrdre becomes, just as it does for a null dtCreation above.
            return RechercheEcritureRules.DonnerNoOrdre(noOrdre);
        }

        /// <inheritdoc cref="RechercheEcritureRules.DonnerSiteCreation(string, DefinitionEchangePrestBase)"/>
        public string DonnerSiteCreation(string siteCreation, DefinitionEchangePrestBase definition)
        {
            return RechercheEcritureRules.DonnerSiteCreation(siteCreation, definition);
        }

        /// <inheritdoc cref="RechercheEcritureRules.DonnerProvenanceEcriture(int?, ProvenanceEcriture)"/>
        public ProvenanceEcriture DonnerProvenanceEcriture(int? provenanceId, ProvenanceEcriture provenanceDefaut)
        {
            return RechercheEcritureRules.DonnerProvenanceEcriture(provenanceId, provenanceDefaut);
        }

        /// <inheritdoc cref="RechercheEcritureRules.DonnerProvenanceEcriture(int?)"/>
        public ProvenanceEcriture DonnerProvenanceEcriture(int? provenanceId)
        {
            // This one-argument overload calls the one-argument static method. It does not route
            // through the two-argument form with a default provenance of its own.
            return RechercheEcritureRules.DonnerProvenanceEcriture(provenanceId);
        }
    }
}
