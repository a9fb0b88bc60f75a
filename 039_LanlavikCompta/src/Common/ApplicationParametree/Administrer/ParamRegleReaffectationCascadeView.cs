#pragma warning disable CS1591 // Missing XML doc comment
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	using System;
	using Lanlavik.ComponentModel;
	using Lanlavik.Data;
	using Lanlavik.Runtime;
	using Lanlavik.ServiceModel;
	using Lanlavik.Windows;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.Internal;
	using Lanlavik.Windows.Data.PropertyDescription;
	using Lanlavik.Compta.Common.ApplicationParametree;
	using System.CodeDom.Compiler;
	using Lanlavik.Compta.Common.ApplicationParametree.Commun;
	using System.Collections.Generic;

	/// <summary>
	/// Class which represents the <see cref="Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamRegleReaffectationCascade"/> modeling entity view.
	/// </summary>
    public class ParamRegleReaffectationCascadeView : EntityViewBase<ParamRegleReaffectationCascade>
    {
        /// <summary>
        /// Description of the ClasseMetierId property.
        /// </summary>
        public static readonly ViewBase<ParamRegleReaffectationCascade>.ViewValueProperty<ParamRegleReaffectationCascadeView, Nullable<System.Guid>> ClasseMetierIdProperty = new ViewBase<ParamRegleReaffectationCascade>.ViewValueProperty<ParamRegleReaffectationCascadeView, Nullable<System.Guid>>("ClasseMetierId");

        /// <summary>
        /// Gets or sets the classe metier id
        /// </summary>
        public Nullable<System.Guid> ClasseMetierId
        {
            get { return base.GetValue(ClasseMetierIdProperty); }
            set { base.SetValue(ClasseMetierIdProperty, value); }
        }

        /// <summary>
        /// Gets a value indicating whether est autorise mot clef this
        /// </summary>
        [DependOn("ClasseMetierId")]
        public bool EstAutoriseMotClefThis => ClasseMetierId.HasValue;

        #region Code généré

        #region Instance

        /// <summary>
        /// Description of the ParamRegleReaffectationCascadeViewInstance property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParamRegleReaffectationCascade, ParamRegleReaffectationCascadeView> ParamRegleReaffectationCascadeViewInstance = new EntityInstanceProperty<ParamRegleReaffectationCascade, ParamRegleReaffectationCascadeView>();

        static ParamRegleReaffectationCascadeView()
        {
            ParamRegleReaffectationCascadeViewInstance.SetDefaultValues += ParamRegleReaffectationCascadeViewInstance_SetDefaultValues;
            ParamRegleReaffectationCascadeViewInstance.Validating += ParamRegleReaffectationCascadeViewInstance_Validating;
        }

        private static void ParamRegleReaffectationCascadeViewInstance_Validating(object sender, EntityInstancePropertyValidatingEventArgs<ParamRegleReaffectationCascade, ParamRegleReaffectationCascadeView> e)
        {
            foreach (ParamRegleSuppression item in e.EntityView.UpdatingEntity.ListeReglesSuppression)
            {
                e.EntityView.CheckBusinessResult(VerifierFormuleObtentionClasseMappeeNonCiblee(item.DonneeFormuleObtention, e.EntityView.ClasseMetierId));
            }
        }

        /// <summary>Initializes a new instance of <see cref="Lanlavik.Compta.Common.ApplicationParametree.Administrer.ParamRegleReaffectationCascadeView"/> class. This constructor is intended for internal use only.</summary>
        public ParamRegleReaffectationCascadeView()
        {
            DonneeFormuleView.ExpressionMetierProperty.Changed += ExpressionMetierProperty_Changed;
            ParamRegleReaffectationCascadeViewInstance.Initialized += ParamRegleReaffectationCascadeViewInstance_Initialized;
        }

        private void ParamRegleReaffectationCascadeViewInstance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<ParamRegleReaffectationCascade, ParamRegleReaffectationCascadeView> e)
        {
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.SetValues)
                return;
            VerifierFormuleReference(e.EntityView?.UpdatingEntity?.DonneeFormuleSourceEvenement, ClasseMetierId);
        }

        private void ExpressionMetierProperty_Changed(object sender, UpdatablePropertyChangedEventArgs<DonneeFormule, DonneeFormuleView, string> e)
        {
            if (e.EntityView.OwnerProperty == DonneeFormuleSourceEvenementProperty)
                VerifierFormuleReference(e?.EntityView?.UpdatingEntity, ClasseMetierId);
        }

        private static BusinessResult VerifierFormuleObtentionClasseMappeeNonCiblee(DonneeFormule formuleObtention, Nullable<System.Guid> classeMetierId)
        {
            BusinessResult businessResult = new BusinessResult();
            if (formuleObtention != null)
            {
                BusinessResult<ResultatCompilation> resultatCompilation = ServiceProviderHelper<IParseurService>.Instance.CompilerFormule(formuleObtention, null, false, classeMetierId, null, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, null, true, true);
                businessResult.Merge(resultatCompilation);
                if (businessResult.IsSuccess && resultatCompilation.Value?.ExpressionCompilee != null)
                {
                    foreach (var item in AnalyseurSortieFormule.ObtenirListeSortieFormule(resultatCompilation.Value.ExpressionCompilee).Value)
                    {
                        if (item is INoeudMappage)
                        {
                            businessResult.AddError(BusinessErrorKindsApplicationParametree.ClasseMetierCibleContexteOuDPInterdite, BusinessErrorResApplicationParametree.Parseur.FormuleDeSuppressionInstanceMappee);
                            break;
                        }
                    }
                }
            }
            return businessResult;
        }

        private static void ParamRegleReaffectationCascadeViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ParamRegleReaffectationCascade, ParamRegleReaffectationCascadeView> e)
        {
            e.NewEntity.Id = System.Guid.NewGuid();
            e.NewEntity.DonneeFormuleSourceEvenement = new DonneeFormule();
            e.NewEntity.ListeCiblesEvenement = new List<ParamCibleRegleReaffectation>();
            e.NewEntity.ListeReglesSuppression = new List<ParamRegleSuppression>();
        }
        #endregion Instance

        #region Custom

        private void VerifierFormuleReference(DonneeFormule formule, Guid? classeMetierId)
        {
            ClasseMetierId = null;


            BusinessResult<ResultatCompilation> resultatCompilation = ServiceProviderHelper<IParseurService>.Instance.CompilerFormule(formule ?? DonneeFormuleSourceEvenement?.UpdatingEntity, null, false, classeMetierId, null, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif, null, true, false);
            if (resultatCompilation.IsSuccess && resultatCompilation.Value?.ExpressionCompilee != null)
            {
                if (resultatCompilation.Value.ExpressionCompilee is NoeudDonnee noeudDonnee)
                {
                    var obtentionClasseId = NoeudRules.ObtenirClasseOuNupleId(noeudDonnee.InstancePorteuseAbsolue, (classeId, relationId, estRelationInverse) =>
                    {
                        return ObtenirClasseIdAuBoutRelationClasseMetier(relationId, estRelationInverse);
                    }, (classeId, relationId) =>
                    {
                        return ObtenirClassseIdAuBoutRelationClasseMetierFiltree(relationId);
                    }, (classeId, relationNupleId) =>
                    {
                        return new BusinessResult<Guid?>() { Value = classeId };
                    });
                    ClasseMetierId = obtentionClasseId.Value;
                    resultatCompilation.Merge(obtentionClasseId);
                    CheckBusinessResult(resultatCompilation);
                }
            }
        }

        private BusinessResult<System.Guid?> ObtenirClassseIdAuBoutRelationClasseMetierFiltree(Guid relationId)
        {
            BusinessResult<Guid?> businessResult = new BusinessResult<Guid?>();

            var resultatRelationClasseFiltree = Module.InstanceFor<RelationClasseMetierFiltreeDataProvider>(RelationClasseMetierFiltreeDataProvider.DataProviderDescription).ObtenirRelationClasseMetierFiltree(relationId, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif);
            businessResult.Merge(resultatRelationClasseFiltree);
            if (resultatRelationClasseFiltree.IsSuccess && resultatRelationClasseFiltree.Value != null)
            {
                BusinessResult<RelationClasseMetier> resultatRelationClasse = Module.InstanceFor<RelationClasseMetierDataProvider>(RelationClasseMetierDataProvider.DataProviderDescription).ObtenirRelationClasseMetier(resultatRelationClasseFiltree.Value.RelationClasseMetierId, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif);
                businessResult.Merge(resultatRelationClasse);
                if (businessResult.IsSuccess)
                {
                    var resultatClasseId = ObtenirClasseIdAuBoutRelationClasseMetier(resultatRelationClasse.Value.Id, true);
                    businessResult.Merge(resultatClasseId);
                    if (businessResult.IsSuccess)
                    {
                        businessResult.Value = resultatClasseId.Value;
                    }

                }
            }
            return businessResult;
        }


        private BusinessResult<Guid?> ObtenirClasseIdAuBoutRelationClasseMetier(Guid relationId, bool estRelationInverse)
        {
            BusinessResult<Guid?> businessResult = new BusinessResult<Guid?>();

            var resultatRelationClasse = Module.InstanceFor<RelationClasseMetierDataProvider>(RelationClasseMetierDataProvider.DataProviderDescription).ObtenirRelationClasseMetier(relationId, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.ListePerimetreIdAutorise, UIContextBase<ApplicationParametreeUIContext>.DefaultContext.PerimetreIdActif);
            businessResult.Merge(resultatRelationClasse);
            if (businessResult.IsSuccess && resultatRelationClasse.Value != null)
            {
                businessResult.Value = estRelationInverse ? resultatRelationClasse.Value.ClasseMetierParentId : resultatRelationClasse.Value.ClasseMetierEnfantId;
            }
            return businessResult;
        }

        #endregion Custom

        /// <summary>
        /// Description of the Id property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamRegleReaffectationCascade, ParamRegleReaffectationCascadeView, System.Guid> IdProperty = new EntityValueProperty<ParamRegleReaffectationCascade, ParamRegleReaffectationCascadeView, System.Guid>("Id");

        /// <summary>
        /// Description of the EcranId property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamRegleReaffectationCascade, ParamRegleReaffectationCascadeView, System.Guid> EcranIdProperty = new EntityValueProperty<ParamRegleReaffectationCascade, ParamRegleReaffectationCascadeView, System.Guid>("EcranId");

        /// <summary>
        /// Description of the DonneeFormuleSourceEvenement property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ParamRegleReaffectationCascade, ParamRegleReaffectationCascadeView, Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormule, Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormuleView> DonneeFormuleSourceEvenementProperty = new EntityReferenceProperty<ParamRegleReaffectationCascade, ParamRegleReaffectationCascadeView, Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormule, Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormuleView>("DonneeFormuleSourceEvenement");

        /// <summary>
        /// Description of the ListeCiblesEvenement property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ParamRegleReaffectationCascade, ParamRegleReaffectationCascadeView, ParamCibleRegleReaffectation, ParamCibleRegleReaffectationView> ListeCiblesEvenementProperty = new EntityListProperty<ParamRegleReaffectationCascade, ParamRegleReaffectationCascadeView, ParamCibleRegleReaffectation, ParamCibleRegleReaffectationView>("ListeCiblesEvenement");

        /// <summary>
        /// Description of the ListeReglesSuppression property.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ParamRegleReaffectationCascade, ParamRegleReaffectationCascadeView, ParamRegleSuppression, ParamRegleSuppressionView> ListeReglesSuppressionProperty = new EntityListProperty<ParamRegleReaffectationCascade, ParamRegleReaffectationCascadeView, ParamRegleSuppression, ParamRegleSuppressionView>("ListeReglesSuppression");

        /// <summary>
        /// Gets or sets the id
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid Id
        {
            get { return base.GetValue(IdProperty); }
            set { base.SetValue(IdProperty, value); }
        }

        /// <summary>
        /// Gets or sets the ecran id
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid EcranId
        {
            get { return base.GetValue(EcranIdProperty); }
            set { base.SetValue(EcranIdProperty, value); }
        }

        /// <summary>
        /// Gets the donnee formule source evenement
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Lanlavik.Compta.Common.ApplicationParametree.Commun.DonneeFormuleView DonneeFormuleSourceEvenement
        {
            get { return base.GetValue(DonneeFormuleSourceEvenementProperty); }
        }

        /// <summary>
        /// Gets the liste cibles evenement
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<ParamCibleRegleReaffectationView> ListeCiblesEvenement
        {
            get { return base.GetValue(ListeCiblesEvenementProperty); }
        }

        /// <summary>
        /// Gets the liste regles suppression
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<ParamRegleSuppressionView> ListeReglesSuppression
        {
            get { return base.GetValue(ListeReglesSuppressionProperty); }
        }

        #endregion Code généré
    }
}
#pragma warning restore CS1591 // Missing XML doc comment
