namespace Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables
{
    using System;
    using System.CodeDom.Compiler;
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
    using Lanlavik.Compta.ComptaGenerale.Echanges.FichierEcrituresComptables.UIRules;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    using Lanlavik.ComponentModel;
    using Lanlavik.CFGIP.General.Tiers;
    using Lanlavik.Data;
    using Lanlavik.ServiceModel;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Input;
    using IEntrepriseService = Lanlavik.CFGIP.General.Tiers.IEntrepriseService;
    using Dossier = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.Dossier;

    /// <summary>
    /// Vue de l'entité ExportFichierFECUIView
    /// </summary>
    public class ExportFichierFECUIView : EntityViewBase<ExportFichierFECUI>, IFournisseurUtilisateur
    {
        #region Commandes

        /// <summary>
        /// Command OuvrirRepertoire, cette propriété permet :
        /// - de fournir les propriétés du Command (Libellé, Gesture) utilisable pour la création de Boutons, entrées de menu, etc
        /// - de fournir l'implémentation du Command, qui est le gestionnaire de l'évènement Executed géré dans la classe
        /// </summary>
        public static readonly ViewCommandProperty<ExportFichierFECUIView> OuvrirRepertoireCommandProperty = new ViewCommandProperty<ExportFichierFECUIView>("OuvrirRepertoireCommand", OuvrirRepertoireCommandProperty_Execute);

        /// <summary>
        /// Commande pour ouvrir r repertoire.
        /// </summary>
        /// <value>
        /// The ouvrir repertoire command.
        /// </value>
        public ViewCommand OuvrirRepertoireCommand
        {
            get
            {
                return this.GetValue(OuvrirRepertoireCommandProperty);
            }
        }

        /// <summary>
        /// Ouvrir repertoire command property_ execute.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="e">The e.</param>
        private static void OuvrirRepertoireCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<ExportFichierFECUIView> e)
        {
            string repertoireExport;
            if (OpenFolderDialogBox.Show(ApplicationResources.Instance.GetString("//ComptaGenerale.Echanges.FichierEcrituresComptables.SaisieExportFichierFECForm.Title"), e.EntityView.Repertoire, out repertoireExport))
            {
                if (!e.EntityView.IsEditing)
                {
                    e.EntityView.BeginEdit();
                }

                e.EntityView.Repertoire = repertoireExport;
            }
        }

        #endregion Commandes

        #region Propriétés de description

        /// <summary>
        /// Description de l'instance de l'entité.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ExportFichierFECUI, ExportFichierFECUIView> ExportFichierFECUIViewInstance = new EntityInstanceProperty<ExportFichierFECUI, ExportFichierFECUIView>();

        /// <summary>
        /// Description de la propriété DtDebut.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ExportFichierFECUI, ExportFichierFECUIView, DateTime?> DtDebutProperty = new EntityValueProperty<ExportFichierFECUI, ExportFichierFECUIView, DateTime?>("DtDebut");

        /// <summary>
        /// Description de la propriété DtFin.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ExportFichierFECUI, ExportFichierFECUIView, DateTime?> DtFinProperty = new EntityValueProperty<ExportFichierFECUI, ExportFichierFECUIView, DateTime?>("DtFin");

        /// <summary>
        /// Description de la propriété Repertoire.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ExportFichierFECUI, ExportFichierFECUIView, string> RepertoireProperty = new EntityValueProperty<ExportFichierFECUI, ExportFichierFECUIView, string>("Repertoire");

        /// <summary>
        /// Description de la propriété DossierId.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ExportFichierFECUI, ExportFichierFECUIView, Guid> DossierIdProperty = new EntityValueProperty<ExportFichierFECUI, ExportFichierFECUIView, Guid>("DossierId");

        #endregion Propriétés de description

        #region Variable
        /// <summary>
        /// Stocke l'entreprise courante du dossier en cours.
        /// </summary>
        private Entreprise _entrepriseCourante;
        #endregion

        #region Constructeur

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="ExportFichierFECUIView">ExportFichierFECUIView</see>.
        /// </summary>
        public ExportFichierFECUIView()
        {
            ExportFichierFECUIViewInstance.SetDefaultValues += this.ExportFichierFECUIViewInstance_SetDefaultValues;
            ExportFichierFECUIViewInstance.Validating += this.ExportFichierFECUIViewInstance_Validating;
        }

        /// <summary>
        /// Validating de ExportFichierFECUIViewInstance.
        /// </summary>
        /// <param name="sender">Source de l'évènement</param>
        /// <param name="e">Arguments de l'évènement</param>
        private void ExportFichierFECUIViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ExportFichierFECUI, ExportFichierFECUIView> e)
        {
            if (!this.DtDebut.HasValue || !this.DtFin.HasValue)
            {
                e.BusinessResult.AddError(BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
                return;
            }

            e.BusinessResult.Merge(ExportFichierFECRules.ControlerExport(this.DtDebut.Value, this.DtFin.Value, this.ExerciceCourant));
        }

        /// <summary>
        /// SetDefaultValues de ExportFichierFECUIViewInstance.
        /// </summary>
        /// <param name="sender">Source de l'évènement</param>
        /// <param name="e">Arguments de l'évènement</param>
        private void ExportFichierFECUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ExportFichierFECUI, ExportFichierFECUIView> e)
        {
            e.NewEntity.DossierId = EntreeComptaUIContext.GetContext(this.Module).DossierId;

            BusinessResult<Exercice> brExercice = this.Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerPremierExerciceOuvert(e.NewEntity.DossierId);

            if (this.CheckBusinessResult(brExercice) && brExercice.Value != null)
            {
                e.NewEntity.DtDebut = brExercice.Value.DtDeb;
                e.NewEntity.DtFin = brExercice.Value.DtFin;

                BusinessResult<IManagerExportFEC> brManager = new FabriqueManagerExportFECManuel().DonnerManagerExport(e.NewEntity.DossierId, ExerciceCourant.Id, EntreeComptaUIContext.DefaultContext.CodeCollaborateur);
                if (this.CheckBusinessResult(brManager))
                {
                    BusinessResult<string> brRepertoire = brManager.Value.FournirRepertoireExport();
                    if (this.CheckBusinessResult(brRepertoire))
                    {
                        e.NewEntity.Repertoire = brRepertoire.Value;
                    }
                }
            }
            else
            {
                e.NewEntity.DtDebut = DateTime.Now;
                e.NewEntity.DtFin = DateTime.Now;
            }
        }

        #endregion Constructeur

        #region Propriétés

        #region Exercice Courant

        /// <summary>
        /// Renvoi l'exercice en cours
        /// </summary>
        public Exercice ExerciceCourant
        {
            get
            {
                BusinessResult<Exercice> brExercice = this.Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description).ChargerExerciceParDate(this.DossierId, this.DtFin.Value);
                this.CheckBusinessResult(brExercice);

                return brExercice.Value;
            }
        }

        #endregion

        #region Entreprise Courante

        /// <summary>
        /// Fournit l'entreprise courrante liée au dossier en cours et sous forme de singleton.
        /// </summary>
        private Entreprise EntrepriseCourante
        {
            get
            {
                if (this._entrepriseCourante == null)
                {
                    BusinessResult<Dossier> brDossier = this.Module.InstanceFor<DossierDataProvider>(DossierDataProvider.Description).ChargerDossierCourant(this.DossierId);

                    if (this.CheckBusinessResult(brDossier) && brDossier.Value != null && brDossier.Value.EstEntreprise)
                    {
                        BusinessResult<Entreprise> brEntreprise = ServiceProviderHelper<IEntrepriseService>.Instance.LireEntreprise(brDossier.Value.DossierEntreprise.EntrepriseId);
                        if (this.CheckBusinessResult(brEntreprise))
                        {
                            this._entrepriseCourante = brEntreprise.Value;
                        }
                    }
                }

                return this._entrepriseCourante;
            }
        }

        #endregion

        #region NomFichier

        /// <summary>
        /// Propriété qui stocke le nom du fichier d'écriture comptable.
        /// </summary>
        [DependOn("DtFin")]
        public string NomFichier
        {
            get
            {
                Exercice exercice = this.DtFin.HasValue ? this.ExerciceCourant : null;
                return exercice == null ? string.Empty : ExportFichierFECUIRules.DonnerNomFichierFEC(this.EntrepriseCourante, exercice.DtFin);
            }
        }

        #endregion NomFichier

        #region Propriétés de l'entité

        /// <summary>
        /// Date de début de l'export.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DtDebut
        {
            get { return this.GetValue<DateTime?>(DtDebutProperty); }
            set { this.SetValue<DateTime?>(DtDebutProperty, value); }
        }

        /// <summary>
        /// Date de fin de l'export.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DtFin
        {
            get { return this.GetValue<DateTime?>(DtFinProperty); }
            set { this.SetValue<DateTime?>(DtFinProperty, value); }
        }

        /// <summary>
        /// Répertoire de l'export.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Repertoire
        {
            get { return this.GetValue<string>(RepertoireProperty); }
            set { this.SetValue<string>(RepertoireProperty, value); }
        }

        /// <summary>
        /// Identifiant du dossier.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid DossierId
        {
            get { return this.GetValue<Guid>(DossierIdProperty); }
            set { this.SetValue<Guid>(DossierIdProperty, value); }
        }

        #endregion Propriétés de l'entité

        #endregion

        #region Implementations

        #region IFournisseurUtilisateur methods

        /// <summary>
        /// Fournit l'identifiant de l'utilisateur courant.
        /// </summary>
        /// <param name="codeUtilisateur">code de l'utilisateur</param>
        /// <returns>Une BusinessResult contenant l'identifiant de l'utilisateur</returns>
        public BusinessResult<Guid?> DonnerIdUtilisateur(string codeUtilisateur)
        {
            return new BusinessResult<Guid?> { Value = EntreeComptaUIContext.GetContext(this.Module).UtilisateurId };
        }

        #endregion IFournisseurUtilisateur methods

        #endregion
    }
}
