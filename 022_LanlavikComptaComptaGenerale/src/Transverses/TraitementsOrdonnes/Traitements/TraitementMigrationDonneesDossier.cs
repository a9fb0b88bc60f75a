namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.Enumerations;
    using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
    using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
    using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
    using Lanlavik.Compta.ComptaGenerale.Migrations;
    using Lanlavik.Data;
    using Lanlavik.Progiciel.ServiceModel;

    /// <summary>
    /// Définit le traitement de migration des données dossier.
    /// </summary>
    public class TraitementMigrationDonneesDossier : TraitementOrdonneBase<DefinitionTraitementOrdonneApresChoixDossier>
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="TraitementMigrationDonneesDossier" />.
        /// </summary>
        /// <param name="definition">Définition du traitement ordonné.</param>
        /// <param name="notifiable">Notifiable associé.</param>
        /// <param name="comportementEnCasErreur">Le comportement à avoir en cas d'erreur : arrêt ou passage au traitement suivant.</param>
        public TraitementMigrationDonneesDossier(DefinitionTraitementOrdonneApresChoixDossier definition, NotifiableTraitementsOrdonnes notifiable, TypeComportementEnErreur comportementEnCasErreur)
            : base(definition, notifiable, comportementEnCasErreur)
        {
        }

        /// <summary>
        /// Obtient le message à afficher concernant le traitement de migration des données.
        /// </summary>
        protected override string MessageTraitement
        {
            get
            {
                return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementMigrationDonneesDossier");
            }
        }

        /// <summary>
        /// Obtient une valeur indiquant si le traitement doit être exécuté ou non.
        /// </summary>
        public override bool NeedExecute
        {
            get
            {
                return !GuidHelper.IsNullOrEmpty(this.Definition.DossierId) &&
                        this.Definition.TypeEntreeDossier != TypeEntreeDossier.CreationVierge &&
                        base.NeedExecute;
            }
        }

        /// <summary>
        /// Démarre l'action de traitement de migration des données.
        /// </summary>
        /// <returns>Résultat d'exécution de traitement.</returns>
        protected override BusinessResult ExecuteInterne()
        {
            BusinessResult executionResult = new BusinessResult();
            var dossierATraiter = new Dossier
            {
                Code = this.Definition.CodeDossier,
                Id = this.Definition.DossierId,
                DomaineId = this.Definition.DomaineId,
                Versions = new VersionsDossier
                {
                    DerniereMoulinette = this.Definition.VersionDerniereMoulinette,
                    DerniereManipulation = this.Definition.VersionDerniereManipulation
                }
            };

            executionResult.Merge(LancerMigrationDonneesDossier(dossierATraiter));

            // On remonte les versions des migrations aux traitements ordonnés avec choix de dossier.
            this.Definition.VersionDerniereMoulinette = dossierATraiter.Versions.DerniereMoulinette;
            this.Definition.VersionDerniereManipulation = dossierATraiter.Versions.DerniereManipulation;

            return executionResult;
        }

        /// <summary>
        /// Déclenche les migrations nécessaires des données du dossier spécifié.
        /// </summary>
        /// <param name="dossierATraiter">Dossier dont il faut migrer les données.</param>
        /// <returns>Résultat d'exécution de ce processus.</returns>
        private static BusinessResult LancerMigrationDonneesDossier(Dossier dossierATraiter)
        {
            BusinessResult executionResult = new BusinessResult();

            if (dossierATraiter != null && !GuidHelper.IsNullOrEmpty(dossierATraiter.Id))
            {
                int domainId = dossierATraiter.DomaineId;
                if (domainId <= 0)
                {
                    domainId = ClientContext.Current.DomainId;
                }

                var migrateur = new PiloteCoMigrationDonnees(new FournisseurPiloteCoMigrationTraitementEntreeDossier());
                var execution = migrateur.LancerMigrationDonneesDossier(domainId, dossierATraiter);
                executionResult.Merge(execution);
            }

            return executionResult;
        }
    }
}
