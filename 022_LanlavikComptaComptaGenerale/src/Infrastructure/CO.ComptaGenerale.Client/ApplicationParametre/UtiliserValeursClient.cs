using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.Common.ApplicationParametree.Exploiter
{
    /// <summary>
    /// Gestionnaire de valeurs des applications paramétrées du poste client : le contexte est construit depuis les
    /// périodes de travail, exercices et périodes du dossier, les valeurs sont lues par le fournisseur de valeurs du
    /// poste client, le figeage et l'enregistrement passent par les services de l'application paramétrée.
    /// </summary>
    public class UtiliserValeursClient : UtiliserValeursBase
    {
        #region Champs

        /// <summary>
        /// Fournisseur d'objets (data providers) partagé avec le fournisseur de valeurs.
        /// </summary>
        private readonly ObjectContext _objectContext = new ObjectContext(null);

        #endregion Champs

        #region Création

        /// <summary>
        /// Crée un gestionnaire de valeurs sans contexte (à initialiser par InitialiserContexte).
        /// </summary>
        /// <returns>Le gestionnaire de valeurs</returns>
        public static UtiliserValeursClient Creer()
        {
            return Creer<UtiliserValeursClient>();
        }

        /// <summary>
        /// Crée un gestionnaire de valeurs initialisé pour le contexte de travail.
        /// </summary>
        /// <param name="contexteTravail">Le contexte de travail</param>
        /// <returns>Le gestionnaire de valeurs, même si l'initialisation du contexte a échoué</returns>
        public static BusinessResult<UtiliserValeursClient> Creer(ContexteTravail contexteTravail)
        {
            var result = new BusinessResult<UtiliserValeursClient> { Value = Creer() };
            result.Merge(result.Value.InitialiserContexte(contexteTravail));
            return result;
        }

        #endregion Création

        #region Méthodes abstraites

        /// <inheritdoc />
        protected override FournisseurValeursBase InitialiserFournisseurValeur(ContextePourFormuleOuValeur contexte)
        {
            return new FournisseurValeursArbre(contexte, _objectContext);
        }

        /// <summary>
        /// Construit le contexte des formules et valeurs du dossier courant depuis ses périodes de travail, exercices et
        /// périodes, puis lui applique la période et la périodicité du contexte de travail.
        /// </summary>
        protected override BusinessResult<ContextePourFormuleOuValeur> ConvertirContexte(ContexteTravail contexteTravail, EnumTypeChargementExercice typeChargementExercice)
        {
            var result = new BusinessResult<ContextePourFormuleOuValeur>();

            BusinessResult<List<PeriodeTravail>> listePeriodeTravail = _objectContext.InstanceFor<PeriodeTravailDataProvider>(PeriodeTravailDataProvider.Description).ChargerListePeriodeTravail(contexteTravail.DossierId);
            result.Merge(listePeriodeTravail);
            if (!result.IsSuccess)
            {
                return result;
            }

            BusinessResult<List<Exercice>> listeExercice = _objectContext.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerListeExercice(contexteTravail.DossierId);
            result.Merge(listeExercice);
            if (!result.IsSuccess)
            {
                return result;
            }

            BusinessResult<List<Periode>> listePeriode = _objectContext.InstanceFor<PeriodeDataProvider>(PeriodeDataProvider.Description).ChargerListePeriode(contexteTravail.DossierId);
            result.Merge(listePeriode);
            if (!result.IsSuccess)
            {
                return result;
            }

            BusinessResult<ContextePourFormuleOuValeur> contexte = ContextePourFormuleOuValeurUIRules.InitialiserContexte(_objectContext, contexteTravail, null, null, listePeriodeTravail.Value, listeExercice.Value, listePeriode.Value);
            result.Merge(contexte);
            if (!result.IsSuccess)
            {
                return result;
            }

            // La période du contexte de travail (sa fin, à défaut son début) et sa périodicité s'appliquent au contexte.
            FournisseurPeriodeClient fournisseurPeriode = new FournisseurPeriodeClient(contexte.Value);
            result.Merge(ContextePourFormuleOuValeurUIRules.AppliquerPeriodeSurContexte(contexte.Value, contexteTravail.DateDebutPeriode,
                contexteTravail.DateFinPeriode ?? contexteTravail.DateDebutPeriode, contexteTravail.PeriodiciteProcessus ?? EnumTypeDateApplication.Aucun,
                fournisseurPeriode.ObtenirPeriodeInstanceEnCours));
            if (result.IsSuccess)
            {
                result.Value = contexte.Value;
            }

            return result;
        }

        /// <inheritdoc />
        protected override BusinessResult DefigerDonneeParEvenementInternal(EnumEvenementFigeageDonnee evenementFigeageDonnee)
        {
            return ServiceProviderHelper<IFigerProcessusService>.Instance.DefigerDonneeParEvenement(evenementFigeageDonnee, ContexteSource);
        }

        /// <inheritdoc />
        protected override BusinessResult DefigerProcessusPourMenuIdInternal(string identifiantMenu)
        {
            return ServiceProviderHelper<IFigerProcessusService>.Instance.DefigerProcessusPourMenuId(identifiantMenu, ContexteSource);
        }

        /// <summary>
        /// Enregistre à plat les instances ajoutées, modifiées et supprimées.
        /// </summary>
        protected override BusinessResult EnregistrerListeInstanceClasseMetierInternal(List<InstanceClasseMetier> instancesAjoutees, List<InstanceClasseMetier> instancesModifiees, List<InstanceClasseMetier> instancesSupprimees)
        {
            return FournisseurValeurs.EnregistrerListeInstanceClasseMetierAPlat(instancesAjoutees ?? new List<InstanceClasseMetier>(), instancesModifiees ?? new List<InstanceClasseMetier>(),
                (instancesSupprimees ?? new List<InstanceClasseMetier>()).Select(i => i.InstanceClasseMetierPeriodeInstanceId).ToList(),
                new List<InstanceRelationClasseMetier>(), new List<InstanceRelationClasseMetier>());
        }

        /// <inheritdoc />
        protected override BusinessResult<bool> EstProcessusFigeDepuisArbreIdEtenduInternal(Guid arbreId)
        {
            return ServiceProviderHelper<IFigerProcessusService>.Instance.EstProcessusFigeDepuisArbreIdEtendu(arbreId, Contexte);
        }

        /// <inheritdoc />
        protected override BusinessResult FigerDonneeParEvenementInternal(EnumEvenementFigeageDonnee evenementFigeageDonnee)
        {
            return ServiceProviderHelper<IFigerProcessusService>.Instance.FigerDonneeParEvenement(evenementFigeageDonnee, ContexteSource);
        }

        /// <inheritdoc />
        protected override BusinessResult FigerProcessusPourMenuIdInternal(string identifiantMenu, bool estEnMigration, IEnumerable<Guid> listeDonneeARecalculerId)
        {
            return ServiceProviderHelper<IFigerProcessusService>.Instance.FigerProcessusPourMenuId(identifiantMenu, estEnMigration, listeDonneeARecalculerId, ContexteSource);
        }

        /// <inheritdoc />
        protected override BusinessResult SupprimerProcessusPourMenuIdInternal(string identifiantMenu)
        {
            return ServiceProviderHelper<IFigerProcessusService>.Instance.SupprimerProcessusPourMenuId(identifiantMenu, ContexteSource);
        }

        /// <summary>
        /// Supprime en base l'instance et toutes ses filles, des filles vers l'instance.
        /// </summary>
        protected override BusinessResult SupprimerInstanceClasseMetierRecursiveInternal(InstanceClasseMetier instanceClasseMetier)
        {
            var listeInstanceSupprimeeId = new List<Guid>();
            AjouterFillesPuisInstance(instanceClasseMetier, listeInstanceSupprimeeId);
            return FournisseurValeurs.EnregistrerListeInstanceClasseMetierAPlat(new List<InstanceClasseMetier>(), new List<InstanceClasseMetier>(), listeInstanceSupprimeeId,
                new List<InstanceRelationClasseMetier>(), new List<InstanceRelationClasseMetier>());
        }

        /// <summary>
        /// Supprime les processus (et leurs données figées) de l'arbre du menu.
        /// </summary>
        /// <param name="identifiantMenu">Identifiant du menu</param>
        public override BusinessResult SupprimerDependancesArbrePourMenuId(string identifiantMenu)
        {
            return ServiceProviderHelper<IFigerProcessusService>.Instance.SupprimerProcessusPourMenuId(identifiantMenu, ContexteSource);
        }

        #endregion Méthodes abstraites

        #region Méthodes privées

        private static void AjouterFillesPuisInstance(InstanceClasseMetier instance, List<Guid> listeInstanceId)
        {
            if (instance == null || listeInstanceId.Contains(instance.InstanceClasseMetierPeriodeInstanceId))
            {
                return;
            }

            if (instance.InstancesFilles != null)
            {
                foreach (InstanceClasseMetier fille in instance.InstancesFilles.Values.Where(f => f != null).SelectMany(f => f))
                {
                    AjouterFillesPuisInstance(fille, listeInstanceId);
                }
            }

            listeInstanceId.Add(instance.InstanceClasseMetierPeriodeInstanceId);
        }

        #endregion Méthodes privées
    }
}
