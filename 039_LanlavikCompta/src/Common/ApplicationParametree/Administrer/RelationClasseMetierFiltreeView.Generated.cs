using System;
using System.CodeDom.Compiler;
using System.Linq.Expressions;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Windows.Controls;
using Lanlavik;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Rights;
using Lanlavik.Reporting.Rendering;
using Lanlavik.Windows;
using Lanlavik.Windows.Commands;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	/// <summary>
	/// Module generated view for RelationClasseMetierFiltree
	/// </summary>
	public class RelationClasseMetierFiltreeView : EntityViewBase<RelationClasseMetierFiltree>
	{
        #region Instance

        /// <summary>
        /// The singleton instance of the entity view
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<RelationClasseMetierFiltree, RelationClasseMetierFiltreeView> RelationClasseMetierFiltreeViewInstance = new EntityInstanceProperty<RelationClasseMetierFiltree, RelationClasseMetierFiltreeView>();
        #endregion
        #region Properties

        /// <summary>
		/// The EcranId property
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RelationClasseMetierFiltree, RelationClasseMetierFiltreeView, Guid?> EcranIdProperty = new EntityValueProperty<RelationClasseMetierFiltree, RelationClasseMetierFiltreeView, Guid?>("EcranId");
        /// <summary>
		/// The Id property
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RelationClasseMetierFiltree, RelationClasseMetierFiltreeView, Guid> IdProperty = new EntityValueProperty<RelationClasseMetierFiltree, RelationClasseMetierFiltreeView, Guid>("Id");
        /// <summary>
		/// The Libelle property
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RelationClasseMetierFiltree, RelationClasseMetierFiltreeView, string> LibelleProperty = new EntityValueProperty<RelationClasseMetierFiltree, RelationClasseMetierFiltreeView, string>("Libelle");
        /// <summary>
		/// The PerimetreId property
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RelationClasseMetierFiltree, RelationClasseMetierFiltreeView, Guid> PerimetreIdProperty = new EntityValueProperty<RelationClasseMetierFiltree, RelationClasseMetierFiltreeView, Guid>("PerimetreId");
        /// <summary>
		/// The RelationClasseMetierId property
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RelationClasseMetierFiltree, RelationClasseMetierFiltreeView, Guid> RelationClasseMetierIdProperty = new EntityValueProperty<RelationClasseMetierFiltree, RelationClasseMetierFiltreeView, Guid>("RelationClasseMetierId");
        /// <summary>
		/// The TypeUnitaire property
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RelationClasseMetierFiltree, RelationClasseMetierFiltreeView, bool?> TypeUnitaireProperty = new EntityValueProperty<RelationClasseMetierFiltree, RelationClasseMetierFiltreeView, bool?>("TypeUnitaire");
        /// <summary>
		/// The FormuleFiltrage property
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<RelationClasseMetierFiltree, RelationClasseMetierFiltreeView, DonneeFormule, DonneeFormuleView> FormuleFiltrageProperty = new EntityReferenceProperty<RelationClasseMetierFiltree, RelationClasseMetierFiltreeView, DonneeFormule, DonneeFormuleView>("FormuleFiltrage");
        /// <summary>
		/// The EstLivree property
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RelationClasseMetierFiltree, RelationClasseMetierFiltreeView, bool?> EstLivreeProperty = new EntityValueProperty<RelationClasseMetierFiltree, RelationClasseMetierFiltreeView, bool?>("EstLivree");
        /// <summary>
		/// The Description property
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<RelationClasseMetierFiltree, RelationClasseMetierFiltreeView, string> DescriptionProperty = new EntityValueProperty<RelationClasseMetierFiltree, RelationClasseMetierFiltreeView, string>("Description");
        static RelationClasseMetierFiltreeView()
        {
        	((ValuePropertyDescriptor<RelationClasseMetierFiltree, RelationClasseMetierFiltreeView, string>)LibelleProperty).MaxLength = 80;
        	RelationClasseMetierFiltreeViewInstance.SetDefaultValues += (sender, e) =>
        	{
                e.NewEntity.Id = Guid.NewGuid();
                e.NewEntity.TypeUnitaire = false;
                e.NewEntity.FormuleFiltrage = new DonneeFormule();
                e.NewEntity.PerimetreId = ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif;
        	};
        	RelationClasseMetierFiltreeViewInstance.Validating += (sender, e) =>
        	{
                var relationAValider = e.EntityView.Entity;

                if(GuidHelper.IsNullOrEmpty(e.EntityView.RelationClasseMetierId))
                {
                    e.BusinessResult.AddError(() => relationAValider.RelationClasseMetierId, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
                }
                if(string.IsNullOrEmpty(e.EntityView.Libelle))
                {
                    e.BusinessResult.AddError(() => relationAValider.Libelle, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
                }
                if(string.IsNullOrWhiteSpace(e.EntityView.FormuleFiltrage.ExpressionMetier))
                {
                    e.BusinessResult.AddError(() => relationAValider.FormuleFiltrage.ExpressionMetier, BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
                    return;
                }
                if(e.BusinessResult.IsSuccess)
                {
                    if(!e.EntityView.FormuleFiltrage.CheckBusinessResult(DonneeFormuleView.CompilerFormule(e.EntityView.FormuleFiltrage, EnumTypeDonnee.Bool, false, e.EntityView.ClasseMetierId, null, ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null, true, false)))
                    {
                        e.BusinessResult.AddError(() => relationAValider.FormuleFiltrage, BusinessErrorKindsApplicationParametree.RelationClasseMetierFiltreeRetourFormule, BusinessErrorResApplicationParametree.ParamEcranTravail.RelationClasseMetierFiltreeRetourFormule);
                    }
                }
        	};
        }

        /// <summary>
		/// The EcranId
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid? EcranId
        {
            get { return GetValue<Guid?>(EcranIdProperty); }
            set { SetValue<Guid?>(EcranIdProperty, value); }
        }
        /// <summary>
		/// The Id
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get { return GetValue<Guid>(IdProperty); }
            set { SetValue<Guid>(IdProperty, value); }
        }
        /// <summary>
		/// The Libelle
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get { return GetValue<string>(LibelleProperty); }
            set { SetValue<string>(LibelleProperty, value); }
        }
        /// <summary>
		/// The PerimetreId
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid PerimetreId
        {
            get { return GetValue<Guid>(PerimetreIdProperty); }
            set { SetValue<Guid>(PerimetreIdProperty, value); }
        }
        /// <summary>
		/// The RelationClasseMetierId
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid RelationClasseMetierId
        {
            get { return GetValue<Guid>(RelationClasseMetierIdProperty); }
            set { SetValue<Guid>(RelationClasseMetierIdProperty, value); }
        }
        /// <summary>
		/// The TypeUnitaire
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? TypeUnitaire
        {
            get { return GetValue<bool?>(TypeUnitaireProperty); }
            set { SetValue<bool?>(TypeUnitaireProperty, value); }
        }
        /// <summary>
		/// The FormuleFiltrage
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DonneeFormuleView FormuleFiltrage
        {
            get { return GetValue<DonneeFormuleView>(FormuleFiltrageProperty); }
        }
        /// <summary>
		/// The EstLivree
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstLivree
        {
            get { return GetValue<bool?>(EstLivreeProperty); }
            set { SetValue<bool?>(EstLivreeProperty, value); }
        }
        /// <summary>
		/// The Description
		/// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Description
        {
            get { return GetValue<string>(DescriptionProperty); }
            set { SetValue<string>(DescriptionProperty, value); }
        }
        #endregion
        #region TabElement

        /// <summary>
        /// The DroitModificationRelationClasseMetier property
        /// </summary>
        [DependOn(nameof(IsAdding))]
        public RightType DroitModificationRelationClasseMetier
        {
            get
            {
                if (!IsAdding)
                    return RightType.Update;
                return RightType.Update;
            }
        }
        /// <summary>
        /// The EstLectureSeule property
        /// </summary>
        [DependOn(nameof(PerimetreId))]
        public bool EstLectureSeule => !GuidHelper.IsEqual(PerimetreId, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);
        /// <summary>
        /// The DroitModificationApresLivraison property
        /// </summary>
        [DependOn(nameof(EstLivree))]
        public bool DroitModificationApresLivraison => EstLectureSeule == false && EstLivree != true;
        /// <summary>
        /// The ClasseMetierId property
        /// </summary>
        [DependOn(nameof(RelationClasseMetierId))]
        public Guid? ClasseMetierId 
        {
            get
            {
                var searchResult = Module.InstanceFor<RelationClasseMetierDataProvider>(RelationClasseMetierDataProvider.DataProviderDescription).ObtenirRelationClasseMetier(this.RelationClasseMetierId, ApplicationParametreeUIContext.DefaultContext.ListePerimetreIdAutorise, ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif);
                if (this.Module.CheckBusinessResult(searchResult) && searchResult.Value != null)
                    return searchResult.Value.ClasseMetierEnfantId;
                return null;
            }
        }
        #endregion
    }
}
