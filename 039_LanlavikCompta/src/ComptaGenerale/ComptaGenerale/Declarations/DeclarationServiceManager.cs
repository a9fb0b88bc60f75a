/*
 * Initializes a dossier's declaration list by loading a period, then its exercise, then the
 * declaration settings in force at the exercise end date, and passing all three to the declaration
 * service. Every load result is merged into one BusinessResult, and the chain stops quietly at the
 * first failure or missing value. Data providers come from the supplied IObjectProvider, while the
 * service comes from the ServiceProviderHelper instance.
 */
using System;
using Lanlavik.ServiceModel;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.Declarations;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations
{
    /// <summary>
    /// Classe ayant les méthodes d appel au service
    /// </summary>
    public static class DeclarationServiceManager
    {
        #region Méthodes Publiques

        public static BusinessResult InitialiserListeDeclaration(Guid dossierId, DateTime dateFin, Guid? periodeSituationId, IObjectProvider provider)
        {
            var result = new BusinessResult();
            BusinessResult<Periode> periodeResult;
            // An explicit situation period id takes priority; without one, the period is looked up
            // from dateFin instead.
            if (periodeSituationId.HasValue)
            {
                periodeResult = provider.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ChargerPeriodeParId(dossierId, periodeSituationId.Value);
            }
            else
            {
                periodeResult = provider.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ChargerPeriodeExerciceHorsSituationParDate(dossierId, dateFin);
            }

            result.Merge(periodeResult);

            // A successful load that finds no period stops here, so the caller gets a success
            // result in which nothing was initialized.
            if (result.IsSuccess && periodeResult.Value != null)
            {
                // Non-situation periods go on, and so do situation periods in state Inconnu; a
                // situation period in any other state returns the merged result unchanged.
                if (!periodeResult.Value.EstSituation || periodeResult.Value.EtatPeriodeId == Periodes.Enumerations.EtatPeriode.Inconnu)
                {
                    BusinessResult<Exercice> exerciceResult = provider.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExercice(dossierId, periodeResult.Value.ExerciceId);

                    result.Merge(exerciceResult);

                    // When DeclarationRules rejects the exercise, the method returns without
                    // initializing anything, and no error is added.
                    if (result.IsSuccess && exerciceResult.Value != null && DeclarationRules.EstExercicePourInitialiserDeclarations(exerciceResult.Value))
                    {
                        // Settings are taken as of the exercise's DtFin, not the dateFin argument,
                        // which is only used to find the period.
                        BusinessResult<System.Collections.Generic.List<DeclarationParametrage>> listeDeclarationParametrageResult = provider.InstanceFor<DeclarationParametrageDataProvider>(DeclarationParametrageDataProvider.Description).ObtenirListeDeclarationParametrageADate(exerciceResult.Value.DtFin);

                        result.Merge(listeDeclarationParametrageResult);

                        if (result.IsSuccess && listeDeclarationParametrageResult.Value != null)
                        {
                            // The service's own result is merged last, so its errors reach the
                            // caller alongside any earlier load messages.
                            result.Merge(ServiceProviderHelper<IDeclarationService>.Instance.InitialiserListeDeclaration(dossierId, periodeResult.Value, exerciceResult.Value, listeDeclarationParametrageResult.Value));
                        }
                    }
                }
            }

            return result;
        }

        #endregion
    }

}
