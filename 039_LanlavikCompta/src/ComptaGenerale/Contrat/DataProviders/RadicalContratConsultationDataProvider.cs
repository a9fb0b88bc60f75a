/*
 * Keeps a cache of contract consultation radicals keyed by string, loaded in one call from the
 * consultation service, and finds the radical that matches an account number.
 * GetRadicalConsultationContrat first checks the account against the dossier's account size. It
 * then tries the whole number as a key and drops one trailing character at a time until a key
 * matches or nothing is left.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.DataProviders
{
    /// <summary>
    /// Fournisseur de données RadicalContratConsultationContrat
    /// </summary>
    public class RadicalContratConsultationDataProvider : FullCachedBusinessDataProviderBase<RadicalContratConsultationDataProvider, String, RadicalContratConsultationContrat>
    {
        /// <summary>
        /// Définition du cache pour ce DataProvider
        /// </summary>
        public static readonly CacheDescription<String, RadicalContratConsultationContrat> RadicalContratConsultationContratCacheDescription = new CacheDescription<String, RadicalContratConsultationContrat>((ObjectScope)2);

        #region Implémentations d'évènement ou de méthode héritée de BusinessDataProviderBase

        /// <inheritdoc />
        protected override CacheDescription<String, RadicalContratConsultationContrat> GetCacheDescription()
        {
            return RadicalContratConsultationContratCacheDescription;
        }

        /// <inheritdoc />
        protected override IEnumerable<RadicalContratConsultationContrat> LoadEntities(out BusinessResult br)
        {
            // Loads every radical for the current dossier, passing the dossier type and the two
            // etalon fields read from the dossier context.
            return ServiceProviderHelper<IConsultationContratService>.Instance.ChargerListeRadicauxContratConsultation(
                Windows.UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId,
                InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TypeDossier,
                InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DomaineEtalonEmpruntContrat,
                InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).IdEtalonEmpruntContrat,
                out br);
        }
        #endregion

        #region Méthodes Publiques

        /// <summary>
        /// Permet de retrouver le radical consultation contrat associé au compte passé en paramétre
        /// </summary>
        public RadicalContratConsultationContrat GetRadicalConsultationContrat(String compte, out BusinessResult br)
        {
            Int32 tailleNumeroCompte = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).TailleNumeroCompte;

            // A fresh result is created so the checks below start with no violations.
            br = new BusinessResult();
            // A non-null account longer than the dossier's account size is rejected. A null or
            // empty account cannot be longer, so it falls through to the next check.
            if (compte != null && compte.Length > tailleNumeroCompte)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Common.CompteSuperieurTailleDossier, BusinessViolationLevel.Error, ConsultationModuleCodes.CompteSuperieurTailleDossier, tailleNumeroCompte);
            }
            else if (compte == null || compte.Length == 0)
            {
                br.Violations.Add(BusinessErrorKindsCompta.Common.CompteVide, BusinessViolationLevel.Error, ConsultationModuleCodes.CompteInferieur1Caractere);
            }
            if (!br.IsSuccess)
            {
                return null;
            }

            String keyRecherche = String.Copy(compte);

            // This is a longest-prefix search: for account 4011200 the keys tried are 4011200,
            // 401120, 40112 and so on down to 4, and the first cached match wins.
            do
            {
                // br is reassigned on each pass, so the caller sees the result of the last lookup
                // tried.
                RadicalContratConsultationContrat radical = KeyToEntity(keyRecherche, out br);

                if (radical != null)
                {
                    return radical;
                }
                keyRecherche = keyRecherche.Substring(0, keyRecherche.Length - 1);

            } while (keyRecherche.Length > 0);

            // Reached when no prefix, down to a single character, is a key in the cache.
            return null;
        }

        #endregion
    }
}
