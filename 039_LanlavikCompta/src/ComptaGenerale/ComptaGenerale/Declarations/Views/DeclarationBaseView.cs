using System.CodeDom.Compiler;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.Declarations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.Enumerations;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.Views
{
    // View sur la classe DeclarationBase

    public class DeclarationBaseView<T> : EntityViewBase<T>
        where T : DeclarationBase
    {
        /// <summary>Propriété de la vue pointant sur l'instance actuelle de la vue entité.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<T, DeclarationBaseView<T>> DeclarationBaseViewInstance = new EntityInstanceProperty<T, DeclarationBaseView<T>>();

        /// <summary>Propriété de la vue pointant sur la propriété simple 'Id' de l'entité métier.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, DeclarationBaseView<T>, System.Guid> IdProperty = new EntityValueProperty<T, DeclarationBaseView<T>, System.Guid>("Id");

        /// <summary>Propriété de la vue pointant sur la propriété simple 'DossierId' de l'entité métier.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, DeclarationBaseView<T>, System.Guid> DossierIdProperty = new EntityValueProperty<T, DeclarationBaseView<T>, System.Guid>("DossierId");

        /// <summary>Propriété de la vue pointant sur la propriété simple 'Code' de l'entité métier.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, DeclarationBaseView<T>, string> CodeProperty = new EntityValueProperty<T, DeclarationBaseView<T>, string>("Code");

        /// <summary>Propriété de la vue pointant sur la propriété simple 'Libelle' de l'entité métier.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, DeclarationBaseView<T>, string> LibelleProperty = new EntityValueProperty<T, DeclarationBaseView<T>, string>("Libelle");

        /// <summary>Propriété de la vue pointant sur la propriété simple 'DateLimiteEnvoi' de l'entité métier.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, DeclarationBaseView<T>, System.Nullable<System.DateTime>> DateLimiteEnvoiProperty = new EntityValueProperty<T, DeclarationBaseView<T>, System.Nullable<System.DateTime>>("DateLimiteEnvoi");

        /// <summary>Propriété de la vue pointant sur la propriété simple 'DateGenerationEDI' de l'entité métier.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, DeclarationBaseView<T>, System.Nullable<System.DateTime>> DateGenerationEDIProperty = new EntityValueProperty<T, DeclarationBaseView<T>, System.Nullable<System.DateTime>>("DateGenerationEDI");

        /// <summary>Propriété de la vue pointant sur la propriété simple 'MontantInitial' de l'entité métier.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, DeclarationBaseView<T>, System.Nullable<decimal>> MontantInitialProperty = new EntityValueProperty<T, DeclarationBaseView<T>, System.Nullable<decimal>>("MontantInitial");

        /// <summary>Propriété de la vue pointant sur la propriété simple 'Montant' de l'entité métier.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, DeclarationBaseView<T>, System.Nullable<decimal>> MontantProperty = new EntityValueProperty<T, DeclarationBaseView<T>, System.Nullable<decimal>>("Montant");

        /// <summary>Propriété de la vue pointant sur la propriété simple 'EstEnvoiSansReglement' de l'entité métier.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, DeclarationBaseView<T>, System.Nullable<bool>> EstEnvoiSansReglementProperty = new EntityValueProperty<T, DeclarationBaseView<T>, System.Nullable<bool>>("EstEnvoiSansReglement");

        /// <summary>Propriété de la vue pointant sur la propriété simple 'EstCreationAuto' de l'entité métier.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, DeclarationBaseView<T>, System.Nullable<bool>> EstCreationAutoProperty = new EntityValueProperty<T, DeclarationBaseView<T>, System.Nullable<bool>>("EstCreationAuto");

        /// <summary>Propriété de la vue pointant sur la propriété référence 'VersionApplicationGeneration' de l'entité métier.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<T, DeclarationBaseView<T>, System.Version, VersionView> VersionApplicationGenerationProperty = new EntityReferenceProperty<T, DeclarationBaseView<T>, System.Version, VersionView>("VersionApplicationGeneration");

        /// <summary>Propriété de la vue pointant sur la propriété simple 'DeclarationParametrageCode' de l'entité métier.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, DeclarationBaseView<T>, string> DeclarationParametrageCodeProperty = new EntityValueProperty<T, DeclarationBaseView<T>, string>("DeclarationParametrageCode");

        /// <summary>Propriété de la vue pointant sur la propriété simple 'DeclarationCritereGenerationCode' de l'entité métier.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, DeclarationBaseView<T>, string> DeclarationCritereGenerationCodeProperty = new EntityValueProperty<T, DeclarationBaseView<T>, string>("DeclarationCritereGenerationCode");

        /// <summary>Propriété de la vue pointant sur la propriété simple 'InstanceClasseMetierPeriodeInstanceSourceId' de l'entité métier.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, DeclarationBaseView<T>, System.Nullable<System.Guid>> InstanceClasseMetierPeriodeInstanceSourceIdProperty = new EntityValueProperty<T, DeclarationBaseView<T>, System.Nullable<System.Guid>>("InstanceClasseMetierPeriodeInstanceSourceId");

        /// <summary>Propriété de la vue pointant sur la propriété simple 'EtatEnvoi' de l'entité métier.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<T, DeclarationBaseView<T>, EtatEnvoiDeclaration> EtatEnvoiProperty = new EntityValueProperty<T, DeclarationBaseView<T>, EtatEnvoiDeclaration>("EtatEnvoi");

        /// <summary>Propriété de la vue pointant sur la propriété collection 'ListeCptBancaire' de l'entité métier.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<T, DeclarationBaseView<T>, DeclarationCptBancaire, DeclarationCptBancaireView> ListeCptBancaireProperty = new EntityListProperty<T, DeclarationBaseView<T>, DeclarationCptBancaire, DeclarationCptBancaireView>("ListeCptBancaire");

        /// <summary>Propriété de la vue pointant sur la propriété collection 'ListeGeneration' de l'entité métier.</summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<T, DeclarationBaseView<T>, DeclarationGeneration, DeclarationGenerationView> ListeGenerationProperty = new EntityListProperty<T, DeclarationBaseView<T>, DeclarationGeneration, DeclarationGenerationView>("ListeGeneration");

        /// <summary>
        /// Obtient le numero Cerfa + libelle pour les affichages
        /// </summary>
        public string NumeroCerfaEtLibelle => this.Code + " - " + this.Libelle;

        /// <summary>
        /// Obtient le montant affiché, rendu négatif pour une demande de remboursement
        /// </summary>
        [DependOn(nameof(Montant))]
        public decimal? MontantAffiche
        {
            get
            {
                var retour = Montant;

                if (retour.HasValue)
                {
                    var resultDeclarationParametrage = ((IObjectProvider)Module).InstanceFor(DeclarationParametrageDataProvider.DataProviderDescription).ObtenirDeclarationParametrageParCode(this.DeclarationParametrageCode);

                    if (CheckBusinessResult(resultDeclarationParametrage))
                    {
                        if (resultDeclarationParametrage.Value != null && resultDeclarationParametrage.Value.EstDemandeRemboursement)
                        {
                            var valeur = -1;
                            retour *= valeur;
                        }
                    }
                }

                return retour;
            }
        }

        /// <summary>
        /// Obtient l'identifiant de la ressource d'un État d'envoi de déclaration
        /// </summary>
        /// <returns>
        /// Retourne l'identifiant de la ressource d'un État d'envoi de déclaration
        /// </returns>
        public string LibelleEtatEnvoi => EnumHelper.GetResourceId(this.EtatEnvoi);

        /// <summary>
        /// Gets le nom du path de l'icône de l'état d'envoi suivant son état.
        /// </summary>
        public string IconeEtatEnvoi
        {
            get
            {
                var nomIcone = string.Empty;

                switch (this.EtatEnvoi)
                {
                    case EtatEnvoiDeclaration.NonGenere:
                        nomIcone = "IconeEtatEnvoiNonGenere";
                        break;

                    case EtatEnvoiDeclaration.Genere:
                        nomIcone = "IconeEtatEnvoiGenere";
                        break;
                }

                return nomIcone;
            }
        }

        /// <summary>Identifiant technique</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get { return GetValue(IdProperty); }
            set { SetValue(IdProperty, value); }
        }

        /// <summary>Identifiant du dossier comptable dans lequel est saisie la déclaration</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid DossierId
        {
            get { return GetValue(DossierIdProperty); }
            set { SetValue(DossierIdProperty, value); }
        }

        /// <summary>Code utilisé pour déclarer une obligation fiscale ou sociale</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code
        {
            get { return GetValue(CodeProperty); }
            set { SetValue(CodeProperty, value); }
        }

        /// <summary>Libellé associé au code de la déclaration</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get { return GetValue(LibelleProperty); }
            set { SetValue(LibelleProperty, value); }
        }

        /// <summary>Date limite d'envoi de la déclaration</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateLimiteEnvoi
        {
            get { return GetValue(DateLimiteEnvoiProperty); }
            set { SetValue(DateLimiteEnvoiProperty, value); }
        }

        /// <summary>Date de génération du fichier EDI</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateGenerationEDI
        {
            get { return GetValue(DateGenerationEDIProperty); }
            set { SetValue(DateGenerationEDIProperty, value); }
        }

        /// <summary>Montant initial de la déclaration</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> MontantInitial
        {
            get { return GetValue(MontantInitialProperty); }
            set { SetValue(MontantInitialProperty, value); }
        }

        /// <summary>Montant de la déclaration</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<decimal> Montant
        {
            get { return GetValue(MontantProperty); }
            set { SetValue(MontantProperty, value); }
        }

        /// <summary>Enoi sans reglement</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstEnvoiSansReglement
        {
            get { return GetValue(EstEnvoiSansReglementProperty); }
            set { SetValue(EstEnvoiSansReglementProperty, value); }
        }

        /// <summary>EstCreationAuto</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstCreationAuto
        {
            get { return GetValue(EstCreationAutoProperty); }
            set { SetValue(EstCreationAutoProperty, value); }
        }

        /// <summary>Version de l'application ayant généré la déclaration</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public VersionView VersionApplicationGeneration => GetValue(VersionApplicationGenerationProperty);

        /// <summary>Code de la déclaration de paramétrage associée à cette déclaration</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DeclarationParametrageCode
        {
            get { return GetValue(DeclarationParametrageCodeProperty); }
            set { SetValue(DeclarationParametrageCodeProperty, value); }
        }

        /// <summary>Code de déclaration critère de génération</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DeclarationCritereGenerationCode
        {
            get { return GetValue(DeclarationCritereGenerationCodeProperty); }
            set { SetValue(DeclarationCritereGenerationCodeProperty, value); }
        }

        /// <summary>Id de la période de reference à la période</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> InstanceClasseMetierPeriodeInstanceSourceId
        {
            get { return GetValue(InstanceClasseMetierPeriodeInstanceSourceIdProperty); }
            set { SetValue(InstanceClasseMetierPeriodeInstanceSourceIdProperty, value); }
        }

        /// <summary>EtatEnvoi</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EtatEnvoiDeclaration EtatEnvoi
        {
            get { return GetValue(EtatEnvoiProperty); }
            set { SetValue(EtatEnvoiProperty, value); }
        }

        /// <summary>ListeCptBancaire</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<DeclarationCptBancaireView> ListeCptBancaire => GetValue(ListeCptBancaireProperty);

        /// <summary>ListeGeneration</summary>
		[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<DeclarationGenerationView> ListeGeneration => GetValue(ListeGenerationProperty);
    }
}
