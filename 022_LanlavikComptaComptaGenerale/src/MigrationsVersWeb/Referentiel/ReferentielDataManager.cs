/*
 * Reads Dossiers, fiscal years, accounts and company data for the referential builder. Where a
 * cache flag is given, it chooses the local data providers of one shared ObjectContext or the
 * remote services. It also filters accounts by range before returning them.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;
using System.Linq;
using Lanlavik.Compta.Common.GestionEntreprises;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.DossierPermanents;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Referentiel
{
    /// <inheritdoc/>
    public class ReferentielDataManager : IReferentielDataManager
    {
        /// <summary>
        /// Contexte 
        /// </summary>
        private readonly ObjectContext context = new ObjectContext();

        /// <inheritdoc/>
        public BusinessResult<Dossier> ChargerDossierCourant(Guid dossierId, bool doitChargerEnCache)
        {
            // With the cache flag the Dossier comes from the local data provider; otherwise the
            // Dossier service loads it with its complete content level.
            if (doitChargerEnCache)
            {
                return context.InstanceFor(DossierDataProvider.Description).ChargerDossierCourant(dossierId);
            }
            return ServiceProviderHelper<IDossierService>.Instance.ChargerDossierParId(dossierId, NiveauContenuDossier.Complet);
        }
        /// <inheritdoc/>
        public BusinessResult<List<Exercice>> ChargerListeExercice(Guid dossierId)
        {
            // There is no service path here; the builder calls the service itself when it does not
            // use the cache.
            return context.InstanceFor(ExerciceDataProvider.Description).ChargerListeExercice(dossierId);
        }
        /// <inheritdoc/>
        public BusinessResult<List<Compte>> ChargerListeCompte(Guid dossierId, Guid exerciceId, IntervalleCompte intervalleCompte, bool doitChargerEnCache)
        {
            BusinessResult<List<Compte>> brRetour = new BusinessResult<List<Compte>>();
            BusinessResult<IEnumerable<Compte>> brResultatCharger = new BusinessResult<IEnumerable<Compte>>();
            if (doitChargerEnCache)
            {
                brResultatCharger.MergeAll(context.InstanceFor(CompteDataProvider.Description).ChargerListeCompte(dossierId, exerciceId));
            }
            else
            {
                brResultatCharger.MergeAll(ServiceProviderHelper<ICompteService>.Instance.ChargerListeCompteParId(dossierId, exerciceId, null, NiveauContenuCompte.All));
            }
            brRetour.Merge(brResultatCharger);

            // A null or empty list leaves Value null, not an empty list, and callers test for null
            // before using it.
            if (brRetour.IsSuccess && brResultatCharger.Value.IsNotNullOrEmpty())
            {
                // Keeps only accounts inside the given range; for example, a list of three
                // accounts where only two fall in the range returns those two.
                brRetour.Value = brResultatCharger.Value.ToList().FindAll(c => IntervalleRules.EstDansIntervalle(c, intervalleCompte)).ToList();
            }
            return brRetour;
        }
        /// <inheritdoc/>
        public BusinessResult<DPEntreprise> ChargerDPEntreprise(Guid entrepriseId)
        {
            return ServiceProviderHelper<IDPEntrepriseService>.Instance.ChargerEntreprise(entrepriseId);
        }

        /// <inheritdoc/>
        public BusinessResult<Lanlavik.CFGIP.General.Tiers.Dossier> ChargerDossierCFGIP(Guid entrepriseId)
        {
            BusinessResult<Lanlavik.CFGIP.General.Tiers.Dossier> brRetour = new BusinessResult<Lanlavik.CFGIP.General.Tiers.Dossier>();

            BusinessResult brService;
            Lanlavik.CFGIP.General.Tiers.Dossier dossier = ServiceProviderHelper<Lanlavik.CFGIP.General.Tiers.IDossierService>.Instance.LireDossier(entrepriseId, out brService);

            brRetour.Merge(brService);
            // The record is returned only when the service reported no error; on failure, Value
            // stays null and the errors come from the out result.
            if (brRetour.IsSuccess)
            {
                brRetour.Value = dossier;
            }

            return brRetour;
        }
    }
}
