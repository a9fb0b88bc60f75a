/*
 * Finds the contract radical closest to an account number and the accounting account tied to it.
 * Three child providers, for dossier, etalon and standard radicals, each give a code-to-id
 * dictionary. A shared rule picks the closest radical across them and reports which list it came
 * from. That origin is needed to fetch the entity from the matching provider, so origin and id
 * must travel together, and the second GetCompteContratComptable overload chains both steps.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.DataProviders;
using Lanlavik.Data;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders
{
    /// <summary>
    /// Fournisseur de données RadicalContrat
    /// </summary>
    public class RadicalContratDataProvider : BusinessDataProviderBase
    {
        /// <summary>
        /// Description du fournisseur de donnée et de cache
        /// </summary>
        public static readonly BusinessDataProviderDescription<RadicalContratDataProvider> DefaultDescription = new BusinessDataProviderDescription<RadicalContratDataProvider>((ObjectScope)2);

        #region Propriétés publiques

        /// <summary>
        /// Fournisseur de données RadicalContratDossier
        /// </summary>
        public RadicalContratDossierDataProvider RadicalContratDossierDataProvider
        {
            get
            {
                // Each read asks the provider registry through InstanceFor rather than holding a
                // field.
                return InstanceFor<RadicalContratDossierDataProvider>(RadicalContratDossierDataProvider.Description);
            }
        }

        /// <summary>
        /// Fournisseur de données RadicalContratEtalon
        /// </summary>
        public RadicalContratEtalonDataProvider RadicalContratEtalonDataProvider
        {
            get
            {
                return InstanceFor<RadicalContratEtalonDataProvider>(RadicalContratEtalonDataProvider.Description);
            }
        }

        /// <summary>
        /// Fournisseur de données RadicalContratStandard
        /// </summary>
        public RadicalContratStandardDataProvider RadicalContratStandardDataProvider
        {
            get
            {
                return InstanceFor<RadicalContratStandardDataProvider>(RadicalContratStandardDataProvider.Description);
            }
        }

        #endregion

        #region Méthodes Publiques

        /// <summary>
        /// Retourne le radical, son origine de liste et le compte associé le plus proche
        /// </summary>
        public void GetRadicalContratLePlusProche(
            string compte,
            int tailleNumeroCompte,
            out EnumRadicalOrigine origineListe,
            out Guid? radical,
            out BusinessResult businessResult)
        {
            // Outputs start as no radical and origin VIDE, which is what the caller gets if any
            // load below fails.
            radical = default(Guid?);
            origineListe = EnumRadicalOrigine.VIDE;
            KeyValuePair<string, Guid>? radicalTrouve;

            Dictionary<string, Guid> radicalContratDossier = this.RadicalContratDossierDataProvider.GetDicoCodeId(out businessResult);

            // A null result is treated as success; only a result that reports failure stops the
            // search early.
            if (businessResult != null && !businessResult.IsSuccess)
            {
                return;
            }

            Dictionary<string, Guid> radicalContratEtalon = this.RadicalContratEtalonDataProvider.GetDicoCodeId(out businessResult);
            if (businessResult != null && !businessResult.IsSuccess)
            {
                return;
            }

            Dictionary<string, Guid> radicalContratStandard = this.RadicalContratStandardDataProvider.GetDicoCodeId(out businessResult);
            if (businessResult != null && !businessResult.IsSuccess)
            {
                return;
            }

            // The three dictionaries are passed in a fixed order. The rule returns the matching
            // code and id pair, or null, sets the origin and overwrites businessResult.
            radicalTrouve = ConsultationModuleRules.RechercherRadicalCompteLePlusProche(
                compte,
                tailleNumeroCompte,
                radicalContratDossier,
                radicalContratEtalon,
                radicalContratStandard,
                out origineListe,
                out businessResult);

            // The id is kept only when a pair was found and HasViolations reports nothing on the
            // search result.
            if (radicalTrouve != null && !businessResult.HasViolations())
            {
                radical = radicalTrouve.Value.Value;
            }
            else
            {
                radical = default(Guid?);
            }
        }

        /// <summary>
        /// Réccupère le compte comptable associé au radical à partir de son id
        /// </summary>
        public String GetCompteContratComptable(EnumRadicalOrigine origineListe, Guid? radicalId, out BusinessResult br)
        {
            // br stays null when no lookup is made, that is for a null id or an unlisted origin.
            br = null;

            if (radicalId == null)
            {
                return null;
            }

            // The id is looked up only in the provider named by the origin, the one whose
            // dictionary supplied it.
            switch (origineListe)
            {
                case EnumRadicalOrigine.DOSSIER:
                    return RadicalContratDossierDataProvider.KeyToEntity(radicalId.Value, out br).CompteContratComptable;

                case EnumRadicalOrigine.ETALON:
                    return RadicalContratEtalonDataProvider.KeyToEntity(radicalId.Value, out br).CompteContratComptable;

                case EnumRadicalOrigine.STANDARD:
                    return RadicalContratStandardDataProvider.KeyToEntity(radicalId.Value, out br).CompteContratComptable;

                // VIDE and any other origin give no account.
                default:
                    return null;
            }
        }

        /// <summary>
        /// Retourne le compte comptable associé au radical le plus proche
        /// </summary>
        public String GetCompteContratComptable(String numeroCompteContrat, Int32 tailleNumeroCompte, out BusinessResult br)
        {
            br = null;

            EnumRadicalOrigine origine = EnumRadicalOrigine.VIDE;
            Guid? radical;

            this.GetRadicalContratLePlusProche(
                numeroCompteContrat,
                tailleNumeroCompte,
                out origine,
                out radical,
                out br);

            // A failed search returns null and passes its failing result on to the caller.
            if (br != null && !br.IsSuccess)
            {
                return null;
            }

            // br is cleared so that, when no radical was found, the caller gets null with no
            // result rather than the search's result.
            br = null;

            // When a radical was found, the origin-based overload supplies both the account and
            // br.
            return radical.HasValue ? GetCompteContratComptable(origine, radical, out br) : null;
        }
        #endregion
    }
}
