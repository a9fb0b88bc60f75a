namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using System;
    using System.CodeDom.Compiler;
    using System.Globalization;
    using Lanlavik.Windows;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Compta.Common.ApplicationParametree.Commun;
    using Lanlavik.Data;
    using Lanlavik.ComponentModel;
    using Lanlavik.Rights;

    public class AutoInstanciationView : EntityViewBase<AutoInstanciation>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<AutoInstanciation, AutoInstanciationView> AutoInstanciationViewInstance = new EntityInstanceProperty<AutoInstanciation, AutoInstanciationView>();

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AutoInstanciation, AutoInstanciationView, Guid> IdProperty = new EntityValueProperty<AutoInstanciation, AutoInstanciationView, Guid>("Id");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AutoInstanciation, AutoInstanciationView, Guid> ClasseMetierIdProperty = new EntityValueProperty<AutoInstanciation, AutoInstanciationView, Guid>("ClasseMetierId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AutoInstanciation, AutoInstanciationView, Guid> PerimetreIdProperty = new EntityValueProperty<AutoInstanciation, AutoInstanciationView, Guid>("PerimetreId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AutoInstanciation, AutoInstanciationView, Guid?> EcranIdProperty = new EntityValueProperty<AutoInstanciation, AutoInstanciationView, Guid?>("EcranId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AutoInstanciation, AutoInstanciationView, Guid?> ClasseMetierDeclencheurIdProperty = new EntityValueProperty<AutoInstanciation, AutoInstanciationView, Guid?>("ClasseMetierDeclencheurId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AutoInstanciation, AutoInstanciationView, Guid?> ArbreIdProperty = new EntityValueProperty<AutoInstanciation, AutoInstanciationView, Guid?>("ArbreId");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AutoInstanciation, AutoInstanciationView, EnumTypeEvenementDeclencheur> ActionDeclenchementProperty = new EntityValueProperty<AutoInstanciation, AutoInstanciationView, EnumTypeEvenementDeclencheur>("ActionDeclenchement");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<AutoInstanciation, AutoInstanciationView, ParamAutoInstanciation, ParamAutoInstanciationView> ListeParamAutoInstanciationProperty = new EntityListProperty<AutoInstanciation, AutoInstanciationView, ParamAutoInstanciation, ParamAutoInstanciationView>("ListeParamAutoInstanciation");

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<AutoInstanciation, AutoInstanciationView, bool?> EstLivreProperty = new EntityValueProperty<AutoInstanciation, AutoInstanciationView, bool?>("EstLivre");

        static AutoInstanciationView()
        {
            AutoInstanciationViewInstance.SetDefaultValues += AutoInstanciationViewInstance_SetDefaultValues;
        }

        private static void AutoInstanciationViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<AutoInstanciation, AutoInstanciationView> e)
        {
            e.NewEntity.Id = System.Guid.NewGuid();
            e.NewEntity.PerimetreId = UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif;
            e.NewEntity.ActionDeclenchement = EnumTypeEvenementDeclencheur.Sauvegarde;
            e.NewEntity.ListeParamAutoInstanciation = new System.Collections.Generic.List<ParamAutoInstanciation>();
        }

        /// <summary>
        /// Two informations to be displayed :
        /// using Ecran ( if exist ) or using Arborescence ( if exist ) and also the ClasseMetier ...  
        /// </summary>
        [DependOn(nameof(EcranId))]
        [DependOn(nameof(ArbreId))]
        [DependOn(nameof(ClasseMetierDeclencheurId))]
        public string InfosEvenement
        {
            get
            {
                string nomEcran = string.Empty;
                
                if (EcranId.HasValue)
                {
                    BusinessResult<ParamEcran> result = this.Module.InstanceFor<ParamEcranDataProvider>(ParamEcranDataProvider.DataProviderDescription).ObtenirParamEcran((Guid)EcranId, null);
                    if ((this.CheckBusinessResult(result)) && (result.Value != null))
                    {
                        nomEcran = result.Value.Titre;
                    }
                }
                else if (ArbreId.HasValue)
                {
                    BusinessResult<ParamArbreSimplifie> result = this.Module.InstanceFor<ParamArbreDataProvider>(ParamArbreDataProvider.DataProviderDescription).ObtenirArbre((Guid)ArbreId, null);
                    if ((this.CheckBusinessResult(result)) && (result.Value != null))
                    {
                        nomEcran = result.Value.Titre;
                    }
                }
                
                string nomClasseMetierDeclencheur = string.Empty;
                if (ClasseMetierDeclencheurId.HasValue)
                {
                    BusinessResult<ClasseMetier> result = this.Module.InstanceFor<ClasseMetierDataProvider> (ClasseMetierDataProvider.DataProviderDescription).ObtenirClasseMetier((Guid)ClasseMetierDeclencheurId, null);
                    if ((this.CheckBusinessResult(result)) && (result.Value != null))
                    {
                        nomClasseMetierDeclencheur = result.Value.Libelle;
                    }
                }
                
                return string.Format(CultureInfo.CurrentCulture, ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.AutoInstanciationAdministrerForm.InfosEvenement"), nomEcran, nomClasseMetierDeclencheur);
            }
        }


        [DependOn(nameof(PerimetreId))]
        public RightType DroitModification
        {
            get
            {
                if (this.EstLectureSeule)
                {
                    // hérité en lecture seule : on ne peut pas modifier ni supprimer
                    return RightType.ReadOnly;
                }

                return RightType.Update;
            }
        }

        [DependOn(nameof(PerimetreId))]
        public bool EstLectureSeule
        {
            get { return !GuidHelper.IsEqual(this.PerimetreId, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get { return this.GetValue(IdProperty); }
            set { this.SetValue(IdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid ClasseMetierId
        {
            get { return this.GetValue(ClasseMetierIdProperty); }
            set { this.SetValue(ClasseMetierIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid PerimetreId
        {
            get { return this.GetValue(PerimetreIdProperty); }
            set { this.SetValue(PerimetreIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? EcranId
        {
            get { return this.GetValue(EcranIdProperty); }
            set { this.SetValue(EcranIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? ClasseMetierDeclencheurId
        {
            get { return this.GetValue(ClasseMetierDeclencheurIdProperty); }
            set { this.SetValue(ClasseMetierDeclencheurIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? ArbreId
        {
            get { return this.GetValue(ArbreIdProperty); }
            set { this.SetValue(ArbreIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EnumTypeEvenementDeclencheur ActionDeclenchement
        {
            get { return this.GetValue(ActionDeclenchementProperty); }
            set { this.SetValue(ActionDeclenchementProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<ParamAutoInstanciationView> ListeParamAutoInstanciation
        {
            get { return this.GetValue<ListView<ParamAutoInstanciationView>>(ListeParamAutoInstanciationProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstLivre
        {
            get { return this.GetValue(EstLivreProperty); }
            set { this.SetValue(EstLivreProperty, value); }
        }
    }
}
