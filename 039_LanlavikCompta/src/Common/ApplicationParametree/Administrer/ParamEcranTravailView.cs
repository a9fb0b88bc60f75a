using System;
using System.Collections;
using System.Collections.Generic;
using Lanlavik.Compta.Common.ApplicationParametree.Administrer;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Entité de type ParamEcranTravail
    /// </summary>
    public class ParamEcranTravailView : EntityViewBase<ParamEcranTravail>
    {
        /// <summary>
        /// Titre de l'écran
        /// </summary>
        public static readonly ViewValueProperty<ParamEcranTravailView, string> TitreProperty = new ViewValueProperty<ParamEcranTravailView, string>("Titre", ViewPropertyOptions.None) { MaxLength = 80 }; 

        /// <summary>
        /// Indique si des modèles doivent être présentés parmi les périodes affichées dans l'écran
        /// </summary>
        public static readonly ViewValueProperty<ParamEcranTravailView, bool> EstPeriodesAnterieuresPresenteesProperty = new ViewValueProperty<ParamEcranTravailView, bool>("EstPeriodesAnterieuresPresentees", ViewPropertyOptions.None); 
        
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParamEcranTravail, ParamEcranTravailView> ParamEcranTravailViewInstance = new EntityInstanceProperty<ParamEcranTravail, ParamEcranTravailView>();
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamEcranTravail, ParamEcranTravailView, System.Guid> EcranIdProperty = new EntityValueProperty<ParamEcranTravail, ParamEcranTravailView, System.Guid>("EcranId");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ParamEcranTravail, ParamEcranTravailView, ParamRegleValidation, ParamRegleValidationView> ListeRegleValidationProperty = new EntityListProperty<ParamEcranTravail, ParamEcranTravailView, ParamRegleValidation, ParamRegleValidationView>("ListeRegleValidation");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamEcranTravail, ParamEcranTravailView, string> DescriptionXmlEcranProperty = new EntityValueProperty<ParamEcranTravail, ParamEcranTravailView, string>("DescriptionXmlEcran");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ParamEcranTravail, ParamEcranTravailView, ParamRegle, ParamRegleView> CriteresSelectionInstanceProperty = new EntityReferenceProperty<ParamEcranTravail, ParamEcranTravailView, ParamRegle, ParamRegleView>("CriteresSelectionInstance");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamEcranTravail, ParamEcranTravailView, EnumTypeModuleEcranTravail> TypeModuleProperty = new EntityValueProperty<ParamEcranTravail, ParamEcranTravailView, EnumTypeModuleEcranTravail>("TypeModule");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamEcranTravail, ParamEcranTravailView, System.Nullable<int>> NombrePeriodesAnterieuresPresenteesProperty = new EntityValueProperty<ParamEcranTravail, ParamEcranTravailView, System.Nullable<int>>("NombrePeriodesAnterieuresPresentees");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamEcranTravail, ParamEcranTravailView, System.Guid> ClasseMetierMaitreIdProperty = new EntityValueProperty<ParamEcranTravail, ParamEcranTravailView, System.Guid>("ClasseMetierMaitreId");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<ParamEcranTravail, ParamEcranTravailView, System.Guid> ListeEcranAffichableIdProperty = new EntityListPrimitiveProperty<ParamEcranTravail, ParamEcranTravailView, System.Guid>("ListeEcranAffichableId");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListPrimitiveProperty<ParamEcranTravail, ParamEcranTravailView, System.Guid> ListeIdSingletonsDesignesProperty = new EntityListPrimitiveProperty<ParamEcranTravail, ParamEcranTravailView, System.Guid>("ListeIdSingletonsDesignes");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ParamEcranTravail, ParamEcranTravailView, RelationClasseMetierFiltree, RelationClasseMetierFiltreeView> ListeRelationClasseMetierFiltreeProperty = new EntityListProperty<ParamEcranTravail, ParamEcranTravailView, RelationClasseMetierFiltree, RelationClasseMetierFiltreeView>("ListeRelationClasseMetierFiltree");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ParamEcranTravail, ParamEcranTravailView, RelationClasseMetierTriee, RelationClasseMetierTrieeView> ListeRelationClasseMetierTrieeProperty = new EntityListProperty<ParamEcranTravail, ParamEcranTravailView, RelationClasseMetierTriee, RelationClasseMetierTrieeView>("ListeRelationClasseMetierTriee");
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ParamEcranTravail, ParamEcranTravailView, ParamRegleReaffectationCascade, ParamRegleReaffectationCascadeView> ListeReglesDeReaffectationProperty = new EntityListProperty<ParamEcranTravail, ParamEcranTravailView, ParamRegleReaffectationCascade, ParamRegleReaffectationCascadeView>("ListeReglesDeReaffectation");

        static ParamEcranTravailView()
        {
            ParamEcranTravailViewInstance.SetDefaultValues += ParamEcranTravailViewInstance_SetDefaultValues;
            ParamEcranTravailViewInstance.Validating += ParamEcranTravailViewInstance_Validating;
            EstPeriodesAnterieuresPresenteesProperty.Changed += EstPeriodesAnterieuresPresenteesProperty_Changed;
            ParamEcranTravailViewInstance.Initialized += ParamEcranTravailViewInstance_Initialized;
        }


        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public ParamEcranTravailView()
        {
        }

        static void ParamEcranTravailViewInstance_Initialized(
            object sender,
            EntityInstancePropertyInitializedEventArgs<ParamEcranTravail, ParamEcranTravailView> e)
        {
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
                return;

            e.EntityView.EstPeriodesAnterieuresPresentees = e.EntityView.NombrePeriodesAnterieuresPresentees.HasValue;
        }

        /// <summary>
        /// Lorsque l'indicateur indiquant si des périodes antérieures sont affichées est modifié, on met à jour le nombre
        /// de périodes antérieures en conséquence :
        /// Si l'indicateur est égal à vrai, on corrige le nombre de périodes antérieures pour le faire passer à une valeur non null,
        /// et remettre à jour l'indicateur.
        /// Si au contraire l'indicateur passe à False, on corrige le nombre de périodes antérieures pour le faire passer à null.
        /// </summary>
        static void EstPeriodesAnterieuresPresenteesProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<ParamEcranTravail, ParamEcranTravailView, bool> e)
        {
            if (!e.CurrentValue)
            {
                e.EntityView.NombrePeriodesAnterieuresPresentees = null;
            }
            else
            {
                //pour éviter erreur car nombre de périodes antérieures obligatoire si case cochée
                e.EntityView.TypeModule = EnumTypeModuleEcranTravail.Comptabilite;
            }
        }
		
        /// <summary>
        /// Effectuer les validations liées à l'écran de travail.
        /// </summary>
        private static void ParamEcranTravailViewInstance_Validating(
            object sender,
            EntityInstancePropertyValidatingEventArgs<ParamEcranTravail, ParamEcranTravailView> e)
        {
            ParamEcranTravail paramEcran = e.EntityView.Entity;

            if (string.IsNullOrEmpty(RTFHelper.RTFToText(e.EntityView.DescriptionXmlEcran)))
            {
                e.BusinessResult.AddError(() => paramEcran.DescriptionXmlEcran, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
            }
            if (GuidHelper.IsNullOrEmpty(e.EntityView.ClasseMetierMaitreId))
            {
                e.BusinessResult.AddError(() => paramEcran.ClasseMetierMaitreId, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
            }
            if (!e.EntityView.Module.CheckBusinessResult(DonneeFormuleView.CompilerFormule(e.EntityView.CriteresSelectionInstance.DonneeFormule
                , EnumTypeDonnee.Bool
                , false
                , null
                , null
                , ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise
                , ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif
                , null
                , true
                , false)))
            {
                e.BusinessResult.AddError(() => paramEcran.CriteresSelectionInstance, 0, "test CriteresSelectionInstance");
            }
        }

        private static void ParamEcranTravailViewInstance_SetDefaultValues(
            object sender,
            EntityInstancePropertySetDefaultValuesEventArgs<ParamEcranTravail, ParamEcranTravailView> e)
        {
            e.NewEntity.CriteresSelectionInstance = new ParamRegle();
            e.NewEntity.ListeRegleValidation = new List<ParamRegleValidation>();
            e.NewEntity.ListeEcranAffichableId = new List<Guid>();
            e.NewEntity.ListeIdSingletonsDesignes = new List<Guid>();
            e.NewEntity.ListeRelationClasseMetierFiltree = new List<RelationClasseMetierFiltree>();
            e.NewEntity.ListeRelationClasseMetierTriee = new List<RelationClasseMetierTriee>();
        }

        /// <summary>
        /// Libellé de l'écran à afficher dans le menu de la Comptabilité
        /// </summary>
        public string Titre
        {
            get { return GetValue(TitreProperty); }
            set { SetValue(TitreProperty, value); }
        }

        /// <summary>
        /// Indique si des périodes antérieures doivent être présentées dans l'écran de travail
        /// </summary>
        public bool EstPeriodesAnterieuresPresentees
        {
            get { return GetValue(EstPeriodesAnterieuresPresenteesProperty); }
            set { SetValue(EstPeriodesAnterieuresPresenteesProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid EcranId
        {
            get { return GetValue(EcranIdProperty); }
            set { SetValue(EcranIdProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<ParamRegleValidationView> ListeRegleValidation
        {
            get { return GetValue(ListeRegleValidationProperty); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string DescriptionXmlEcran
        {
            get { return GetValue(DescriptionXmlEcranProperty); }
            set { SetValue(DescriptionXmlEcranProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ParamRegleView CriteresSelectionInstance
        {
            get { return GetValue(CriteresSelectionInstanceProperty); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public EnumTypeModuleEcranTravail TypeModule
        {
            get { return GetValue(TypeModuleProperty); }
            set { SetValue(TypeModuleProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<int> NombrePeriodesAnterieuresPresentees
        {
            get { return GetValue(NombrePeriodesAnterieuresPresenteesProperty); }
            set { SetValue(NombrePeriodesAnterieuresPresenteesProperty, value); }
        }
		
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid ClasseMetierMaitreId
        {
            get { return GetValue(ClasseMetierMaitreIdProperty); }
            set { SetValue(ClasseMetierMaitreIdProperty, value); }
        }
		
        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<Guid> ListeEcranAffichableId
        {
            get { return GetValue(ListeEcranAffichableIdProperty); }
            set { SetValue(ListeEcranAffichableIdProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public IList<Guid> ListeIdSingletonsDesignes
        {
            get { return GetValue(ListeIdSingletonsDesignesProperty); }
            set { SetValue(ListeIdSingletonsDesignesProperty, value); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<RelationClasseMetierFiltreeView> ListeRelationClasseMetierFiltree
        {
            get { return GetValue(ListeRelationClasseMetierFiltreeProperty); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<RelationClasseMetierTrieeView> ListeRelationClasseMetierTriee
        {
            get { return GetValue(ListeRelationClasseMetierTrieeProperty); }
        }

        [System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<ParamRegleReaffectationCascadeView> ListeReglesDeReaffectation
        {
            get { return GetValue(ListeReglesDeReaffectationProperty); }
        }
    }
}
