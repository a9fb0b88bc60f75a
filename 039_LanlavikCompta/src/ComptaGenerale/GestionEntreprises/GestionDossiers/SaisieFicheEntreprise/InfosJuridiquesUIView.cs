namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
    #region Using Directives
    using System;
    using System.CodeDom.Compiler;
    using Lanlavik.CFGIP.General.Parametres.Tiers;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntreprise;
    using Lanlavik.Data;
    using Lanlavik.Rights;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.Internal;
    using Lanlavik.Windows.Data.PropertyDescription;
    #endregion

    /// <summary>
    /// Describes the object used to represent the InfosJuridiquesUI entity.
    ///
    /// Business applications should not modify the content of this class.
    /// </summary>
    public class InfosJuridiquesUIView : EntityViewBase<InfosJuridiquesUI>
    {
        /// <summary>
        /// Describes 'DonneesSocieteRightType' view-property.
        /// </summary>
        public static readonly ViewValueProperty<InfosJuridiquesUIView, RightType> DonneesSocieteRightTypeProperty;

        /// <summary>
        /// Describes 'LibelleMotifCreation' view-property.
        /// </summary>
        public static readonly ViewValueProperty<InfosJuridiquesUIView, string> LibelleMotifCreationProperty;

        /// <summary>
        /// Describes 'LibelleDateCreation' view-property.
        /// </summary>
        public static readonly ViewValueProperty<InfosJuridiquesUIView, string> LibelleDateCreationProperty;

        /// <summary>
        /// Defines the cached instance of the descriptor of this type.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<InfosJuridiquesUI, InfosJuridiquesUIView> InfosJuridiquesUIViewInstance;

        /// <summary>
        /// Describes the property 'Id'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfosJuridiquesUI, InfosJuridiquesUIView, System.Guid> IdProperty;

        /// <summary>
        /// Describes the property 'DateCreationSociete'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfosJuridiquesUI, InfosJuridiquesUIView, System.Nullable<System.DateTime>> DateCreationSocieteProperty;

        /// <summary>
        /// Describes the property 'MotifCreationSociete'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfosJuridiquesUI, InfosJuridiquesUIView, string> MotifCreationSocieteProperty;

        /// <summary>
        /// Describes the property 'DateDebutActivite'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfosJuridiquesUI, InfosJuridiquesUIView, System.Nullable<System.DateTime>> DateDebutActiviteProperty;

        /// <summary>
        /// Describes the property 'DateFinActivite'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfosJuridiquesUI, InfosJuridiquesUIView, System.Nullable<System.DateTime>> DateFinActiviteProperty;

        /// <summary>
        /// Describes the property 'DateOuvertureProcedureCollective'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfosJuridiquesUI, InfosJuridiquesUIView, System.Nullable<System.DateTime>> DateOuvertureProcedureCollectiveProperty;

        /// <summary>
        /// Describes the property 'NatureProcedure'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfosJuridiquesUI, InfosJuridiquesUIView, System.Nullable<NatureProcedure>> NatureProcedureProperty;

        /// <summary>
        /// Describes the property 'DureeVie'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfosJuridiquesUI, InfosJuridiquesUIView, System.Nullable<int>> DureeVieProperty;

        /// <summary>
        /// Describes the property 'EstPartsSocialesDemembrees'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfosJuridiquesUI, InfosJuridiquesUIView, System.Nullable<bool>> EstPartsSocialesDemembreesProperty;

        /// <summary>
        /// Describes the property 'DateCessionEntreprise'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfosJuridiquesUI, InfosJuridiquesUIView, System.Nullable<System.DateTime>> DateCessionEntrepriseProperty;

        /// <summary>
        /// Describes the property 'DateLiquidation'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<InfosJuridiquesUI, InfosJuridiquesUIView, System.Nullable<System.DateTime>> DateLiquidationProperty;

        /// <summary>
        /// Describes the property 'JuridiqueExo'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<InfosJuridiquesUI, InfosJuridiquesUIView, InfosJuridiquesExoUI, InfosJuridiquesExoUIView> JuridiqueExoProperty;

        /// <summary>
        /// Initializes static members of the <see cref="InfosJuridiquesUIView" /> class.
        /// </summary>
        static InfosJuridiquesUIView()
        {
            DonneesSocieteRightTypeProperty = new ViewValueProperty<InfosJuridiquesUIView, RightType>("DonneesSocieteRightType");
            LibelleMotifCreationProperty = new ViewValueProperty<InfosJuridiquesUIView, string>("LibelleMotifCreation");
            LibelleDateCreationProperty = new ViewValueProperty<InfosJuridiquesUIView, string>("LibelleDateCreation");
            InfosJuridiquesUIViewInstance = new EntityInstanceProperty<InfosJuridiquesUI, InfosJuridiquesUIView>();
            IdProperty = new EntityValueProperty<InfosJuridiquesUI, InfosJuridiquesUIView, System.Guid>("Id");
            DateCreationSocieteProperty = new EntityValueProperty<InfosJuridiquesUI, InfosJuridiquesUIView, System.Nullable<System.DateTime>>("DateCreationSociete");
            MotifCreationSocieteProperty = new EntityValueProperty<InfosJuridiquesUI, InfosJuridiquesUIView, string>("MotifCreationSociete");
            DateDebutActiviteProperty = new EntityValueProperty<InfosJuridiquesUI, InfosJuridiquesUIView, System.Nullable<System.DateTime>>("DateDebutActivite");
            DateFinActiviteProperty = new EntityValueProperty<InfosJuridiquesUI, InfosJuridiquesUIView, System.Nullable<System.DateTime>>("DateFinActivite");
            DateOuvertureProcedureCollectiveProperty = new EntityValueProperty<InfosJuridiquesUI, InfosJuridiquesUIView, System.Nullable<System.DateTime>>("DateOuvertureProcedureCollective");
            NatureProcedureProperty = new EntityValueProperty<InfosJuridiquesUI, InfosJuridiquesUIView, System.Nullable<NatureProcedure>>("NatureProcedure");
            DureeVieProperty = new EntityValueProperty<InfosJuridiquesUI, InfosJuridiquesUIView, System.Nullable<int>>("DureeVie");
            EstPartsSocialesDemembreesProperty = new EntityValueProperty<InfosJuridiquesUI, InfosJuridiquesUIView, System.Nullable<bool>>("EstPartsSocialesDemembrees");
            DateCessionEntrepriseProperty = new EntityValueProperty<InfosJuridiquesUI, InfosJuridiquesUIView, System.Nullable<System.DateTime>>("DateCessionEntreprise");
            DateLiquidationProperty = new EntityValueProperty<InfosJuridiquesUI, InfosJuridiquesUIView, System.Nullable<System.DateTime>>("DateLiquidation");
            JuridiqueExoProperty = new EntityReferenceProperty<InfosJuridiquesUI, InfosJuridiquesUIView, InfosJuridiquesExoUI, InfosJuridiquesExoUIView>("JuridiqueExo");

            // Descriptors configurations

            ((ValuePropertyDescriptor<InfosJuridiquesUI, InfosJuridiquesUIView, string>)MotifCreationSocieteProperty).MaxLength = 30;
            ((ValuePropertyDescriptor<InfosJuridiquesUI, InfosJuridiquesUIView, System.Nullable<int>>)DureeVieProperty).FormatText = "##,##0";
            ((ValuePropertyDescriptor<InfosJuridiquesUI, InfosJuridiquesUIView, System.Nullable<int>>)DureeVieProperty).MinValue = 0;

            ((ValuePropertyDescriptor<InfosJuridiquesUI, InfosJuridiquesUIView, System.Nullable<int>>)DureeVieProperty).FixedInteger = true;

            InfosJuridiquesUIViewInstance.SetDefaultValues += InfosJuridiquesUIViewInstance_SetDefaultValues;

            ((UpdatablePropertyDescriptor<InfosJuridiquesUI, InfosJuridiquesUIView, System.Nullable<System.DateTime>>)DateDebutActiviteProperty).Changing += DateDebutActiviteProperty_Changing;
            ((UpdatablePropertyDescriptor<InfosJuridiquesUI, InfosJuridiquesUIView, System.Nullable<System.DateTime>>)DateFinActiviteProperty).Changing += DateFinActiviteProperty_Changing;
            ((UpdatablePropertyDescriptor<InfosJuridiquesUI, InfosJuridiquesUIView, System.Nullable<System.DateTime>>)DateCessionEntrepriseProperty).Changing += DateCessionEntrepriseProperty_Changing;
            ((UpdatablePropertyDescriptor<InfosJuridiquesUI, InfosJuridiquesUIView, System.Nullable<System.DateTime>>)DateLiquidationProperty).Changing += DateLiquidationProperty_Changing;
            ((UpdatablePropertyDescriptor<InfosJuridiquesUI, InfosJuridiquesUIView, System.Nullable<System.DateTime>>)DateCreationSocieteProperty).Changing += DateCreationSocieteProperty_Changing;
        }

        #region Evenements de la vue +

        /// <summary>
        /// Permet de vérifier la date de création.
        /// </summary>
        private static void DateCreationSocieteProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<InfosJuridiquesUI, InfosJuridiquesUIView, DateTime?> e)
        {
            e.BusinessResult.Merge(FicheEntrepriseRules.VerifierDateCreation(e.ProposedValue, e.EntityView.DateFinActivite, e.EntityView.DateCessionEntreprise, e.EntityView.DateLiquidation));
        }

        /// <summary>
        /// Permet de vérifier la date de liquidation
        /// </summary>
        private static void DateLiquidationProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<InfosJuridiquesUI, InfosJuridiquesUIView, DateTime?> e)
        {
            e.BusinessResult.Merge(FicheEntrepriseRules.VerifierDateLiquidation(e.ProposedValue, e.EntityView.DateCreationSociete));
        }

        /// <summary>
        /// Permet de vérifier la date de cession.
        /// On peut saisir une date de cession si on saisit une date de liquidation. On peut saisir une date de cession si on a pas de date de liquidation.
        /// </summary>
        private static void DateCessionEntrepriseProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<InfosJuridiquesUI, InfosJuridiquesUIView, DateTime?> e)
        {
            e.BusinessResult.Merge(FicheEntrepriseRules.VerifierDateCession(e.ProposedValue, e.EntityView.DateCreationSociete));
        }

        /// <summary>
        /// Permet de vérifier la date de cessation d'activité.
        /// </summary>
        private static void DateFinActiviteProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<InfosJuridiquesUI, InfosJuridiquesUIView, DateTime?> e)
        {
            e.BusinessResult.Merge(FicheEntrepriseRules.VerifierDateFinActivite(e.ProposedValue, e.EntityView.DateDebutActivite, e.EntityView.DateCreationSociete));
        }

        /// <summary>
        /// Permet de vérifier la date de début d'activité.
        /// </summary>
        private static void DateDebutActiviteProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<InfosJuridiquesUI, InfosJuridiquesUIView, DateTime?> e)
        {
            e.BusinessResult.Merge(FicheEntrepriseRules.VerifierDateDebutActivite(e.ProposedValue, e.EntityView.DateFinActivite));
        }

        #endregion Evenements de la vue -

        /// <summary>
        /// Callback called when the entity requests default values initialization.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertySetDefaultValuesEventArgs{InfosJuridiquesUI, InfosJuridiquesUIView}" /> instance containing the event data.</param>
        private static void InfosJuridiquesUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<InfosJuridiquesUI, InfosJuridiquesUIView> e)
        {
            e.NewEntity.EstPartsSocialesDemembrees = false;
            e.NewEntity.DureeVie = 0;
        }

        /// <summary>
        /// Données du module
        /// </summary>
        public RightType DonneesSocieteRightType
        {
            get
            {
                return GetValue(DonneesSocieteRightTypeProperty);
            }

            set
            {
                SetValue(DonneesSocieteRightTypeProperty, value);
            }
        }

        /// <summary>
        /// Pour un dossier existant : les champs Nature procédure et Date d'ouverture sont protégés à "Protégés en lecture" quand le dossier est ouvert.
        /// </summary>
        [DependOn(nameof(DateOuvertureProcedureCollective))]
        public RightType NatureProcedureRightType
        {
            get
            {
                return DateOuvertureProcedureCollective == null ? RightType.Update : RightType.ReadOnly;
            }
        }

        /// <summary>
        /// Permet d'afficher le libelle du motif de creation. Ce libelle change en fonction de la denomination du client.
        /// </summary>
        public string LibelleMotifCreation
        {
            get
            {
                return GetValue(LibelleMotifCreationProperty);
            }

            set
            {
                SetValue(LibelleMotifCreationProperty, value);
            }
        }

        /// <summary>
        /// Permet d'afficher le libelle de la date de creation. Ce libelle change en fonction de la denomination du client.
        /// </summary>
        public string LibelleDateCreation
        {
            get
            {
                return GetValue(LibelleDateCreationProperty);
            }

            set
            {
                SetValue(LibelleDateCreationProperty, value);
            }
        }

        /// <summary>
        /// Permet d'afficher sous forme de string la date de fin de vie client de la société.
        /// </summary>
        [DependOn(nameof(DateCreationSociete))]
        [DependOn(nameof(DureeVie))]
        public string StringFinVieSociete
        {
            get
            {
                return FicheEntrepriseRules.DonneDateFinVieClientSociete(DateCreationSociete, DureeVie);
            }
        }

        /// <summary>
        /// Permet de mettre a jour les libelles des motif et des dates de création
        /// </summary>
        /// <param name="typeDenominationClient">Type de denomimation du client</param>
        public void MettreAJourLibellesSaisie(TypeDenomination? typeDenominationClient)
        {
            if (typeDenominationClient == TypeDenomination.Societe)
            {
                LibelleMotifCreation = ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.EntrepriseJuridiqueControl.MotifCreationSociete");
                LibelleDateCreation = ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.EntrepriseJuridiqueControl.DateCreationSociete");
            }
            else
            {
                LibelleMotifCreation = ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.EntrepriseJuridiqueControl.MotifCreation");
                LibelleDateCreation = ApplicationResources.Instance.GetString("ComptaGenerale.GestionEntreprises.GestionDossiers.EntrepriseJuridiqueControl.DateCreation");
            }
        }

        /// <summary>
        /// Gets or defines the 'Id' property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get
            {
                return GetValue(IdProperty);
            }

            set
            {
                SetValue(IdProperty, value);
            }
        }

        /// <summary>
        /// Gets or defines the 'DateCreationSociete' property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateCreationSociete
        {
            get
            {
                return GetValue(DateCreationSocieteProperty);
            }

            set
            {
                SetValue(DateCreationSocieteProperty, value);
            }
        }

        /// <summary>
        /// Gets or defines the 'MotifCreationSociete' property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string MotifCreationSociete
        {
            get
            {
                return GetValue(MotifCreationSocieteProperty);
            }

            set
            {
                SetValue(MotifCreationSocieteProperty, value);
            }
        }

        /// <summary>
        /// Gets or defines the 'DateDebutActivite' property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateDebutActivite
        {
            get
            {
                return GetValue(DateDebutActiviteProperty);
            }

            set
            {
                SetValue(DateDebutActiviteProperty, value);
            }
        }

        /// <summary>
        /// Gets or defines the 'DateFinActivite' property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateFinActivite
        {
            get
            {
                return GetValue(DateFinActiviteProperty);
            }

            set
            {
                SetValue(DateFinActiviteProperty, value);
            }
        }

        /// <summary>
        /// Gets or defines the 'DateOuvertureProcedureCollective' property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateOuvertureProcedureCollective
        {
            get
            {
                return GetValue(DateOuvertureProcedureCollectiveProperty);
            }

            set
            {
                SetValue(DateOuvertureProcedureCollectiveProperty, value);
            }
        }

        /// <summary>
        /// Gets or defines the 'NatureProcedure' property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<NatureProcedure> NatureProcedure
        {
            get
            {
                return GetValue(NatureProcedureProperty);
            }

            set
            {
                SetValue(NatureProcedureProperty, value);
            }
        }

        /// <summary>
        /// Gets or defines the 'DureeVie' property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> DureeVie
        {
            get
            {
                return GetValue(DureeVieProperty);
            }

            set
            {
                SetValue(DureeVieProperty, value);
            }
        }

        /// <summary>
        /// Gets or defines the 'EstPartsSocialesDemembrees' property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstPartsSocialesDemembrees
        {
            get
            {
                return GetValue(EstPartsSocialesDemembreesProperty);
            }

            set
            {
                SetValue(EstPartsSocialesDemembreesProperty, value);
            }
        }

        /// <summary>
        /// Gets or defines the 'DateCessionEntreprise' property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateCessionEntreprise
        {
            get
            {
                return GetValue(DateCessionEntrepriseProperty);
            }

            set
            {
                SetValue(DateCessionEntrepriseProperty, value);
            }
        }

        /// <summary>
        /// Gets or defines the 'DateLiquidation' property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.DateTime> DateLiquidation
        {
            get
            {
                return GetValue(DateLiquidationProperty);
            }

            set
            {
                SetValue(DateLiquidationProperty, value);
            }
        }

        /// <summary>
        /// Gets the 'JuridiqueExo' property value.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public InfosJuridiquesExoUIView JuridiqueExo
        {
            get
            {
                return GetValue(JuridiqueExoProperty);
            }
        }
    }
}
