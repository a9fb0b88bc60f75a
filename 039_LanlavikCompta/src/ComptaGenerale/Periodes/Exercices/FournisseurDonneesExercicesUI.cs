using System;
using System.Linq;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// Permet de fournir au module Gestion Liasse les données pour exercices pour le traitement des duplications
    /// de bilan modèles depuis une liasse
    /// </summary>
    public class FournisseurDonneesExercicesUI : IFournisseurDonneesExercice
    {
        #region IFournisseurDonnees Membres

        /// <summary>
        /// Calls the fiscal year service directly, without any local object context or cache.
        /// </summary>
        public BusinessResult<Exercice> ChargerExerciceParId(Guid dossierId, Guid exerciceId)
        {
            return (ServiceProviderHelper<IExerciceService>.Instance.DonnerExerciceParId(dossierId, exerciceId));
        }

        /// <summary>
        /// Charge par le service les exercices du dossier du filtre, garde ceux dont les états
        /// répondent au filtre et rend celui qui contient la date.
        /// </summary>
        public BusinessResult<Exercice> ChargerExerciceParDate(FiltreExercice filtre, DateTime dateExo)
        {
            BusinessResult<Exercice> businessResult = new BusinessResult<Exercice>();
            BusinessResult<System.Collections.Generic.List<Exercice>> businessResultList = ServiceProviderHelper<IExerciceService>.Instance.ChargerListeExercice(filtre.DossierId);
            businessResult.Merge(businessResultList);
            if (businessResult.IsSuccess)
            {
                businessResult.Value = ExerciceRules.ObtenirExerciceParDate(
                    businessResultList.Value
                        .Where(item => ExerciceRules.ComparerEtatExoFiltreEtatExo(item.EtatExerciceId, filtre.EtatExercice, item.EstClosProvisoire) &&
                                ExerciceRules.ComparerEtatExoFiltreEtatExo(item.EtatContratId, filtre.EtatExerciceContrat, item.EstClosProvisoire) &&
                                ExerciceRules.ComparerEtatExoFiltreEtatExo(item.EtatEmpruntId, filtre.EtatExerciceEmprunt, item.EstClosProvisoire) &&
                                ExerciceRules.ComparerEtatExoFiltreEtatExo(item.EtatImmoId, filtre.EtatExerciceImmo, item.EstClosProvisoire) &&
                                ExerciceRules.ComparerEtatExoFiltreEtatExo(item.EtatStockId, filtre.EtatExerciceStock, item.EstClosProvisoire))
                        .ToList(),
                    dateExo);
            }
            return businessResult;
        }

        #endregion
    }
}
