namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.AssistantInitialisationDossierFah
{
    using System;
    using System.CodeDom.Compiler;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.ComponentModel.Design.Serialization;
    using System.Windows.Markup;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossierFAH;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Input;

    /// <summary>
    /// This class is an View with ValueObject strong typed property.
    /// </summary>
    public class ContexteAssistantInitDossierFahView : EntityViewBase<ContexteAssistantInitDossierFah>
    {
        #region Properties

        /// <summary>
        /// Instance of the EntityView's EntityInstanceProperty.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ContexteAssistantInitDossierFah, ContexteAssistantInitDossierFahView> ContexteAssistantInitDossierFahViewInstance = new EntityInstanceProperty<ContexteAssistantInitDossierFah, ContexteAssistantInitDossierFahView>();
        /// <summary>
        /// Instance of the ModeInitialisation EntityValueProperty.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ContexteAssistantInitDossierFah, ContexteAssistantInitDossierFahView, ModeInitialisationDossierFah> ModeInitialisationProperty = new EntityValueProperty<ContexteAssistantInitDossierFah, ContexteAssistantInitDossierFahView, ModeInitialisationDossierFah>("ModeInitialisation");
        /// <summary>
        /// Instance of the ModeInitialisationNouveauClient EntityValueProperty.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ContexteAssistantInitDossierFah, ContexteAssistantInitDossierFahView, ModeInitialisationNouveauClientDossierFah> ModeInitialisationNouveauClientProperty = new EntityValueProperty<ContexteAssistantInitDossierFah, ContexteAssistantInitDossierFahView, ModeInitialisationNouveauClientDossierFah>("ModeInitialisationNouveauClient");
        /// <summary>
        /// Instance of the EstTortaliaLive EntityValueProperty.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ContexteAssistantInitDossierFah, ContexteAssistantInitDossierFahView, System.Nullable<bool>> EstTortaliaLiveProperty = new EntityValueProperty<ContexteAssistantInitDossierFah, ContexteAssistantInitDossierFahView, System.Nullable<bool>>("EstTortaliaLive");
        /// <summary>
        /// Instance of the EstCOAuxiliaire EntityValueProperty.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ContexteAssistantInitDossierFah, ContexteAssistantInitDossierFahView, System.Nullable<bool>> EstCOAuxiliaireProperty = new EntityValueProperty<ContexteAssistantInitDossierFah, ContexteAssistantInitDossierFahView, System.Nullable<bool>>("EstCOAuxiliaire");
        /// <summary>
        /// Instance of the EstGCAuxiliaire EntityValueProperty.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ContexteAssistantInitDossierFah, ContexteAssistantInitDossierFahView, System.Nullable<bool>> EstGCAuxiliaireProperty = new EntityValueProperty<ContexteAssistantInitDossierFah, ContexteAssistantInitDossierFahView, System.Nullable<bool>>("EstGCAuxiliaire");
        /// <summary>
        /// Instance of the EntrepriseSirenInfo EntityReferenceProperty.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ContexteAssistantInitDossierFah, ContexteAssistantInitDossierFahView, EntrepriseSirenInfo, EntrepriseSirenInfoView> EntrepriseSirenInfoProperty = new EntityReferenceProperty<ContexteAssistantInitDossierFah, ContexteAssistantInitDossierFahView, EntrepriseSirenInfo, EntrepriseSirenInfoView>("EntrepriseSirenInfo");
        /// <summary>
        /// Instance of the FacturationInfo EntityReferenceProperty.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ContexteAssistantInitDossierFah, ContexteAssistantInitDossierFahView, FacturationInfo, FacturationInfoView> FacturationInfoProperty = new EntityReferenceProperty<ContexteAssistantInitDossierFah, ContexteAssistantInitDossierFahView, FacturationInfo, FacturationInfoView>("FacturationInfo");
        /// <summary>
        /// Instance of the TokenInfo EntityReferenceProperty.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ContexteAssistantInitDossierFah, ContexteAssistantInitDossierFahView, TokenInfo, TokenInfoView> TokenInfoProperty = new EntityReferenceProperty<ContexteAssistantInitDossierFah, ContexteAssistantInitDossierFahView, TokenInfo, TokenInfoView>("TokenInfo");
        /// <summary>
        /// Instance of the NomEntrepriseInfo EntityReferenceProperty.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ContexteAssistantInitDossierFah, ContexteAssistantInitDossierFahView, NomEntrepriseInfo, NomEntrepriseInfoView> NomEntrepriseInfoProperty = new EntityReferenceProperty<ContexteAssistantInitDossierFah, ContexteAssistantInitDossierFahView, NomEntrepriseInfo, NomEntrepriseInfoView>("NomEntrepriseInfo");
        /// <summary>
        /// Instance of the ActiviteEntrepriseInfo EntityReferenceProperty.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ContexteAssistantInitDossierFah, ContexteAssistantInitDossierFahView, ActiviteEntrepriseInfo, ActiviteEntrepriseInfoView> ActiviteEntrepriseInfoProperty = new EntityReferenceProperty<ContexteAssistantInitDossierFah, ContexteAssistantInitDossierFahView, ActiviteEntrepriseInfo, ActiviteEntrepriseInfoView>("ActiviteEntrepriseInfo");
        /// <summary>
        /// Instance of the ExerciceInfo EntityReferenceProperty.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ContexteAssistantInitDossierFah, ContexteAssistantInitDossierFahView, ExerciceInfo, ExerciceInfoView> ExerciceInfoProperty = new EntityReferenceProperty<ContexteAssistantInitDossierFah, ContexteAssistantInitDossierFahView, ExerciceInfo, ExerciceInfoView>("ExerciceInfo");
        /// <summary>
        /// Instance of the ControleDossierImportInfo EntityReferenceProperty.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ContexteAssistantInitDossierFah, ContexteAssistantInitDossierFahView, ControleDossierImportInfo, ControleDossierImportInfoView> ControleDossierImportInfoProperty = new EntityReferenceProperty<ContexteAssistantInitDossierFah, ContexteAssistantInitDossierFahView, ControleDossierImportInfo, ControleDossierImportInfoView>("ControleDossierImportInfo");
        /// <summary>
        /// Instance of the CodeTemporairePFIInfo EntityReferenceProperty.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ContexteAssistantInitDossierFah, ContexteAssistantInitDossierFahView, CodeTemporairePFIInfo, CodeTemporairePFIInfoView> CodeTemporairePFIInfoProperty = new EntityReferenceProperty<ContexteAssistantInitDossierFah, ContexteAssistantInitDossierFahView, CodeTemporairePFIInfo, CodeTemporairePFIInfoView>("CodeTemporairePFIInfo");
        /// <summary>
        /// Gets the ModeInitialisation property
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossierFAH.ModeInitialisationDossierFah ModeInitialisation
        {
            get
            {
                return this.GetValue(ModeInitialisationProperty);
            }
            set
            {
                this.SetValue(ModeInitialisationProperty, value);
            }
        }

        /// <summary>
        /// Gets the ModeInitialisationNouveauClient property
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossierFAH.ModeInitialisationNouveauClientDossierFah ModeInitialisationNouveauClient
        {
            get
            {
                return this.GetValue(ModeInitialisationNouveauClientProperty);
            }
            set
            {
                this.SetValue(ModeInitialisationNouveauClientProperty, value);
            }
        }

        /// <summary>
        /// Gets the EstTortaliaLive property
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstTortaliaLive
        {
            get
            {
                return this.GetValue(EstTortaliaLiveProperty);
            }
            set
            {
                this.SetValue(EstTortaliaLiveProperty, value);
            }
        }

        /// <summary>
        /// Gets the EstCOAuxiliaire property
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstCOAuxiliaire
        {
            get
            {
                return this.GetValue(EstCOAuxiliaireProperty);
            }
            set
            {
                this.SetValue(EstCOAuxiliaireProperty, value);
            }
        }

        /// <summary>
        /// Gets the EstGCAuxiliaire property
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<bool> EstGCAuxiliaire
        {
            get
            {
                return this.GetValue(EstGCAuxiliaireProperty);
            }
            set
            {
                this.SetValue(EstGCAuxiliaireProperty, value);
            }
        }

        /// <summary>
        /// Gets the EntrepriseSirenInfo property
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EntrepriseSirenInfoView EntrepriseSirenInfo
        {
            get
            {
                return this.GetValue(EntrepriseSirenInfoProperty);
            }
        }

        /// <summary>
        /// Gets the FacturationInfo property
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public FacturationInfoView FacturationInfo
        {
            get
            {
                return this.GetValue(FacturationInfoProperty);
            }
        }

        /// <summary>
        /// Gets the TokenInfo property
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public TokenInfoView TokenInfo
        {
            get
            {
                return this.GetValue(TokenInfoProperty);
            }
        }

        /// <summary>
        /// Gets the NomEntrepriseInfo property
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public NomEntrepriseInfoView NomEntrepriseInfo
        {
            get
            {
                return this.GetValue(NomEntrepriseInfoProperty);
            }
        }

        /// <summary>
        /// Gets the ActiviteEntrepriseInfo property
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ActiviteEntrepriseInfoView ActiviteEntrepriseInfo
        {
            get
            {
                return this.GetValue(ActiviteEntrepriseInfoProperty);
            }
        }

        /// <summary>
        /// Gets the ExerciceInfo property
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ExerciceInfoView ExerciceInfo
        {
            get
            {
                return this.GetValue(ExerciceInfoProperty);
            }
        }

        /// <summary>
        /// Gets the ControleDossierImportInfo property
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ControleDossierImportInfoView ControleDossierImportInfo
        {
            get
            {
                return this.GetValue(ControleDossierImportInfoProperty);
            }
        }

        /// <summary>
        /// Gets the CodeTemporairePFIInfo property
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CodeTemporairePFIInfoView CodeTemporairePFIInfo
        {
            get
            {
                return this.GetValue(CodeTemporairePFIInfoProperty);
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Constructor
        /// </summary>
        public ContexteAssistantInitDossierFahView()
        {
            // On s'abonne à l'événement Changing du PropertyDescriptor sur la propriété ModeInitialisation
            ModeInitialisationProperty.Changing -= ModeInitialisationProperty_Changing;
            ModeInitialisationProperty.Changing += ModeInitialisationProperty_Changing;
        }

        /// <summary>
        /// Remet le mode d'initialisation par défaut lorsque la valeur saisie n'est pas définie.
        /// </summary>
        /// <params name="sender"> Source de l'évènement </params>
        /// <params name="e"> Evenement décrivant le changement de la propriété </params>   
        private static void ModeInitialisationProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ContexteAssistantInitDossierFah, ContexteAssistantInitDossierFahView, ModeInitialisationDossierFah> e)
        {
            if (e.PropertyChangeTrigger == PropertyChangeTrigger.ByUI 
                && !Enum.IsDefined(typeof(ModeInitialisationDossierFah), e.ProposedValue))
            {
                e.EntityView.ModeInitialisation = ModeInitialisationDossierFah.AssistantInitialisationManuel;
            }
        }

        #endregion        
    }
}
