namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using System;
    using System.CodeDom.Compiler;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    using Lanlavik.Data;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;

    /// <summary>
    /// Classe qui étend <see cref="T:Lanlavik.Windows.Data.EntityViewBase"/>.
    /// <para>
    /// Contexte de l'entité : Coplateforme
    /// </para>
    /// </summary>
    public  class ParamEcranView: EntityViewBase<ParamEcran>
    {
        // Membres d'instance
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParamEcran, ParamEcranView> ParamEcranViewInstance = new EntityInstanceProperty<ParamEcran, ParamEcranView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamEcran, ParamEcranView, Guid> IdProperty = new EntityValueProperty<ParamEcran, ParamEcranView, Guid>("Id");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamEcran, ParamEcranView, Guid> PerimetreIdProperty = new EntityValueProperty<ParamEcran, ParamEcranView, Guid>("PerimetreId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamEcran, ParamEcranView, Guid?> ProcessusIdProperty = new EntityValueProperty<ParamEcran, ParamEcranView, Guid?>("ProcessusId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamEcran, ParamEcranView, EnumTypeEcran> TypeEcranProperty = new EntityValueProperty<ParamEcran, ParamEcranView, EnumTypeEcran>("TypeEcran");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamEcran, ParamEcranView, string> TitreProperty = new EntityValueProperty<ParamEcran, ParamEcranView, string>("Titre");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ParamEcran, ParamEcranView, ParamEcranInfo, ParamEcranInfoView> EcranInfoProperty = new EntityReferenceProperty<ParamEcran, ParamEcranView, ParamEcranInfo, ParamEcranInfoView>("EcranInfo");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ParamEcran, ParamEcranView, ParamEcranDev, ParamEcranDevView> EcranDevProperty = new EntityReferenceProperty<ParamEcran, ParamEcranView, ParamEcranDev, ParamEcranDevView>("EcranDev");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ParamEcran, ParamEcranView, ParamEcranTravail, ParamEcranTravailView> ParamEcranTravailProperty = new EntityReferenceProperty<ParamEcran, ParamEcranView, ParamEcranTravail, ParamEcranTravailView>("ParamEcranTravail");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ParamEcran, ParamEcranView, ParamRegle, ParamRegleView> RegleConditionPertinenceProperty = new EntityReferenceProperty<ParamEcran, ParamEcranView, ParamRegle, ParamRegleView>("RegleConditionPertinence");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ParamEcran, ParamEcranView, ParamRegleVisa, ParamRegleVisaView> RegleVisaAutoProperty = new EntityReferenceProperty<ParamEcran, ParamEcranView, ParamRegleVisa, ParamRegleVisaView>("RegleVisaAuto");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamEcran, ParamEcranView, bool?> EcranContientEvenementProperty = new EntityValueProperty<ParamEcran, ParamEcranView, bool?>("EcranContientEvenement");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamEcran, ParamEcranView, string> CodeProperty = new EntityValueProperty<ParamEcran, ParamEcranView, string>("Code");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamEcran, ParamEcranView, bool?> EstLivreProperty = new EntityValueProperty<ParamEcran, ParamEcranView, bool?>("EstLivre");

        static ParamEcranView()
        {
            ParamEcranViewInstance.SetDefaultValues += new EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<ParamEcran, ParamEcranView>>(ParamEcranViewInstance_SetDefaultValues);

            // Valider les données de l'entité
            ParamEcranViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<ParamEcran, ParamEcranView>>(ParamEcranViewInstance_Validating);

            TitreProperty.MaxLength = 80;
            CodeProperty.MaxLength = 80;
        }
        
        /// <summary>
        /// Valider les propriétés de l'entité.
        /// </summary>
        /// <param name="sender">Instance depuis laquelle la valeur est assignée.</param>
        /// <param name="e">Argument des évènements d'affectation sur l'entité.</param>
        private static void ParamEcranViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ParamEcran, ParamEcranView> e)
        {
            var paramEcran = e.EntityView.Entity;
            var view = e.EntityView;

            // Titre est obligatoire
            if (string.IsNullOrWhiteSpace(view.Titre))
            {
                e.BusinessResult.AddError(() => paramEcran.Titre, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
            }
            // La case code doit contenir une valeur pour les écrans de type saisie et regroupement
            if (string.IsNullOrEmpty(view.Code))
            {
                if (view.TypeEcran == EnumTypeEcran.EcranInformation || view.TypeEcran == EnumTypeEcran.EcranTravail)
                {
                    e.BusinessResult.AddError(() => paramEcran.Code, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
                }
            }

            // Le processus est obligatoire
            if (GuidHelper.IsNullOrEmpty(view.ProcessusId))
            {
                e.BusinessResult.AddError(() => paramEcran.ProcessusId, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
            }
        }

        /// <summary>
        /// Initialiser les valeurs des propriétés lors de la création d'une nouvelle instance.
        /// </summary>
        /// <param name="sender">Instance depuis laquelle la valeur est assignée.</param>
        /// <param name="e">Argument des évènements d'affectation sur l'entity.</param>
        private static void ParamEcranViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ParamEcran, ParamEcranView> e)
        {
            e.NewEntity.Id = Guid.NewGuid();
            e.NewEntity.PerimetreId = ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif;
            e.NewEntity.RegleVisaAuto = new ParamRegleVisa();
            e.NewEntity.RegleConditionPertinence = new ParamRegle();
        }

        /// <summary>
        /// Obtenir une abrégation correspondant au type de l'écran.
        /// </summary>
        [DependOn("TypeEcran")]
        public string TypeEcranAbreviation
        {
            get
            {
                string stringRes = string.Empty;

                switch (this.TypeEcran)
                {
                    case EnumTypeEcran.EcranTravail:
                        stringRes = "ApplicationParametree.Administrer.AdministrerListeEcranForm.AbrevET";
                        break;
                    case EnumTypeEcran.EcranInformation:
                        stringRes = "ApplicationParametree.Administrer.AdministrerListeEcranForm.AbrevEI";
                        break;
                    case EnumTypeEcran.Aucun:
                        break;
                    case EnumTypeEcran.Suivi:
                        stringRes = "ApplicationParametree.Administrer.AdministrerListeEcranForm.AbrevEE";
                        break;
                }

                return ApplicationResources.Instance.GetString(stringRes);
            }
        }

        /// <summary>
        /// Savoir si on a le droit de modifier le titre de l'écran.
        /// </summary>
        [DependOn("TypeEcran")]
        public bool DroitModificationTitre
        {
            get
            {
                return (this.TypeEcran == EnumTypeEcran.EcranInformation && GuidHelper.IsEqual(this.PerimetreId, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif));
            }
        }

        /// <summary>
        /// Savoir si on a le droit de modifier l'écran.
        /// </summary>
        public bool DroitModification
        {
            get
            {
                return (this.EstLivre != true && GuidHelper.IsEqual(this.PerimetreId, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif));
            }
        }

        /// <summary>
        /// Savoir si on a le droit de modifier les processus d'un ecran de type saisie.
        /// </summary>
        [DependOn("TypeEcran")]
        public bool DroitModificationProcessusEcranInfo
        {
            get
            {
                return (this.TypeEcran == EnumTypeEcran.EcranInformation && this.DroitModification);
            }
        }

        /// <summary>
        /// Savoir si on a le droit de modifier les processus d'un ecran de type suivi.
        /// </summary>
        [DependOn("TypeEcran")]
        public bool DroitModificationProcessusEcranTravail
        {
            get
            {
                return (this.TypeEcran == EnumTypeEcran.EcranTravail && this.DroitModification);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id 
        { 
            get
            {
                return this.GetValue(IdProperty);
            }
            set
            {
                this.SetValue(IdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid PerimetreId 
        { 
            get
            {
                return this.GetValue(PerimetreIdProperty);
            }
            set
            {
                this.SetValue(PerimetreIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? ProcessusId 
        { 
            get
            {
                return this.GetValue(ProcessusIdProperty);
            }
            set
            {
                this.SetValue(ProcessusIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EnumTypeEcran TypeEcran 
        { 
            get
            {
                return this.GetValue(TypeEcranProperty);
            }
            set
            {
                this.SetValue(TypeEcranProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Titre 
        { 
            get
            {
                return this.GetValue(TitreProperty);
            }
            set
            {
                this.SetValue(TitreProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ParamEcranInfoView EcranInfo 
        { 
            get
            {
                return this.GetValue(EcranInfoProperty);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ParamEcranDevView EcranDev 
        { 
            get
            {
                return this.GetValue(EcranDevProperty);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ParamEcranTravailView ParamEcranTravail 
        { 
            get
            {
                return this.GetValue(ParamEcranTravailProperty);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ParamRegleView RegleConditionPertinence 
        { 
            get
            {
                return this.GetValue(RegleConditionPertinenceProperty);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ParamRegleVisaView RegleVisaAuto 
        { 
            get
            {
                return this.GetValue(RegleVisaAutoProperty);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EcranContientEvenement 
        { 
            get
            {
                return this.GetValue(EcranContientEvenementProperty);
            }
            set
            {
                this.SetValue(EcranContientEvenementProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Code 
        { 
            get
            {
                return this.GetValue(CodeProperty);
            }
            set
            {
                this.SetValue(CodeProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstLivre 
        { 
            get
            {
                return this.GetValue(EstLivreProperty);
            }
            set
            {
                this.SetValue(EstLivreProperty, value);
            }
        }
    }
}
