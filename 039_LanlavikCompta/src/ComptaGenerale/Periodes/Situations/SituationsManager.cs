using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Stocks.Interop;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Situations
{
    /// <summary>
    /// Classe permettant de gérer la mise à jour des dates de situations
    /// et l'impact sur les dossiers.
    /// </summary>
    public static class SituationsManager
    {
        /// <summary>
        /// Met à jour les dates de situations en cohérence avec les exercices
        /// puis invalide la date de situation du contexte.
        /// </summary>
        /// <param name="objectProvider">
        /// L'objet permettant de créer les providers, généralement l'enveloppe.
        /// </param>
        /// <param name="dateSituation">La date de situation maximale.</param>
        /// <param name="dossierId">L'identifiant du dossier.</param>
        /// <param name="exerciceId">L'identifiant de l'exercice.</param>
        /// <returns>le résultat métier.</returns>
        public static BusinessResult MettreAJourDatesSituations(Lanlavik.ComponentModel.IObjectProvider objectProvider, DateTime? dateSituation, Guid dossierId, Guid exerciceId)
        {
            BusinessResult brResult = new BusinessResult();

            // Mettre à jour la date de situation
            ExerciceDataProvider exerciceDataProvider = objectProvider.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description);

            BusinessResult<DateTime[]> brDatesDebutFinExosOuverts =
                exerciceDataProvider.ObtenirDatesDebutFinExosOuverts(dossierId);

            // Any failure here stops every later step, including the stock update.
            brResult.Merge(brDatesDebutFinExosOuverts);

            if (brResult.IsSuccess)
            {
                // Value[0] and Value[1] are read as the start and end dates of the open exercises.
                // Nothing is updated when no dates come back.
                if (brDatesDebutFinExosOuverts.Value != null)
                {
                    DossierEntreprise currentDossier = objectProvider.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.DossierEntreprise;
                    // The computed date is overwritten right after in both branches: the dossier
                    // always ends up with dateSituation.
                    currentDossier.DateSituation = TiersEntrepriseRules.ObtenirDateSituation(brDatesDebutFinExosOuverts.Value[0], brDatesDebutFinExosOuverts.Value[1], currentDossier.DateSituation);

                    // Mettre à jour le dossier
                    if (brResult.IsSuccess && currentDossier != null)
                    {
                        BusinessResult brDossier;
                        if (currentDossier.DateSituation != null && dateSituation == null)
                        {
                            currentDossier.DateSituation = null;
                        }
                        else
                        {
                            currentDossier.DateSituation = dateSituation;
                        }

                        // The dossier is saved through the service, and the cached date is cleared
                        // only after the save succeeds, so the cache never drops a value that was
                        // not saved.
                        Lanlavik.ServiceModel.ServiceProviderHelper<IDossierEntrepriseService>.Instance.EnregistrerDossierEntp(currentDossier, out brDossier);

                        brResult.Merge(brDossier);

                        if (brResult.IsSuccess)
                        {
                            // Invalidation de la date de situation en cache
                            objectProvider.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).InvaliderDateSituation();
                        }
                    }

                    // Mise à jour de la date situation dans les stocks
                    if (ApplicationHelper.EstInteropAutorise)
                    {
                        BusinessResult<Exercice> brExercice = exerciceDataProvider.ChargerExercice(dossierId, exerciceId);
                        brResult.Merge(brExercice);

                        if (brResult.IsSuccess && brExercice.Value != null)
                        {
                            // Stock management receives the exercise code and the requested date,
                            // which may be null.
                            brResult.Merge(StocksInteropServiceSender.MajDateSituationStocks(brExercice.Value.Code, dateSituation));
                        }
                    }
                }
            }

            return brResult;
        }
    }
}
