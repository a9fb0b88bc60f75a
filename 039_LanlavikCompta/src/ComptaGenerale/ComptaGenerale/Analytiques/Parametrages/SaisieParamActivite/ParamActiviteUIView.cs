using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data;
using Lanlavik.Rights;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.Views;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.ArbreActivites;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieParamActivite
{
    /// <summary>Vue de l'UIEntity <see cref="ParamActiviteUI" />.</summary>
    public class ParamActiviteUIView : EntityViewBase<ParamActiviteUI>
    {
        #region Descripteurs de propriétés

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<ParamActiviteUI, ParamActiviteUIView> ParamActiviteUIViewInstance;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamActiviteUI, ParamActiviteUIView, Guid> IdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamActiviteUI, ParamActiviteUIView, Guid> DossierIdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamActiviteUI, ParamActiviteUIView, Guid> AxeAnalytiqueIdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamActiviteUI, ParamActiviteUIView, Guid> ExerciceIdProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityReferenceProperty<ParamActiviteUI, ParamActiviteUIView, CodeActivite, CodeActiviteView> CodeActiviteProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamActiviteUI, ParamActiviteUIView, string> LibelleProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamActiviteUI, ParamActiviteUIView, bool?> EstStructureProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamActiviteUI, ParamActiviteUIView, bool?> EstAffectableProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamActiviteUI, ParamActiviteUIView, bool?> EstCreationSousActivitePossibleProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ParamActiviteUI, ParamActiviteUIView, ActiviteQuantite, ActiviteQuantiteView> ListeActiviteQuantiteProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<ParamActiviteUI, ParamActiviteUIView, LigneGroupeActivite, LigneGroupeActiviteView> ListeLigneGroupeActiviteProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamActiviteUI, ParamActiviteUIView, string> ActiRefCodeProperty;
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<ParamActiviteUI, ParamActiviteUIView, bool?> EstRepriseResultatGroupeSousActiviteProperty;

        #endregion

        #region Constructeurs

        static ParamActiviteUIView()
        {
            ParamActiviteUIViewInstance = new EntityInstanceProperty<ParamActiviteUI, ParamActiviteUIView>();
            IdProperty = new EntityValueProperty<ParamActiviteUI, ParamActiviteUIView, Guid>("Id");
            DossierIdProperty = new EntityValueProperty<ParamActiviteUI, ParamActiviteUIView, Guid>("DossierId");
            AxeAnalytiqueIdProperty = new EntityValueProperty<ParamActiviteUI, ParamActiviteUIView, Guid>("AxeAnalytiqueId");
            ExerciceIdProperty = new EntityValueProperty<ParamActiviteUI, ParamActiviteUIView, Guid>("ExerciceId");
            CodeActiviteProperty = new EntityReferenceProperty<ParamActiviteUI, ParamActiviteUIView, CodeActivite, CodeActiviteView>("CodeActivite");
            LibelleProperty = new EntityValueProperty<ParamActiviteUI, ParamActiviteUIView, string>("Libelle");
            EstStructureProperty = new EntityValueProperty<ParamActiviteUI, ParamActiviteUIView, bool?>("EstStructure");
            EstAffectableProperty = new EntityValueProperty<ParamActiviteUI, ParamActiviteUIView, bool?>("EstAffectable");
            EstCreationSousActivitePossibleProperty = new EntityValueProperty<ParamActiviteUI, ParamActiviteUIView, bool?>("EstCreationSousActivitePossible");
            ListeActiviteQuantiteProperty = new EntityListProperty<ParamActiviteUI, ParamActiviteUIView, ActiviteQuantite, ActiviteQuantiteView>("ListeActiviteQuantite");
            ListeLigneGroupeActiviteProperty = new EntityListProperty<ParamActiviteUI, ParamActiviteUIView, LigneGroupeActivite, LigneGroupeActiviteView>("ListeLigneGroupeActivite");
            ActiRefCodeProperty = new EntityValueProperty<ParamActiviteUI, ParamActiviteUIView, string>("ActiRefCode");
            EstRepriseResultatGroupeSousActiviteProperty = new EntityValueProperty<ParamActiviteUI, ParamActiviteUIView, bool?>("EstRepriseResultatGroupeSousActivite");

            LibelleProperty.MaxLength = ActiviteRules.TAILLELIBELLE;
        }

        public ParamActiviteUIView()
        {
            ParamActiviteUIViewInstance.Initialized += ParamActiviteUIView_Instance_Initialized;
            ParamActiviteUIViewInstance.Validating += ParamActiviteUIView_Instance_Validating;
            ListeActiviteQuantiteProperty.DeleteItems += ParamActiviteUIView_ListeActiviteQuantiteProperty_DeleteItems;
            ActiviteQuantiteView.ActiviteQuantiteViewInstance.Validating += ActiviteQuantiteView_Instance_Validating;
            ActiviteQuantiteView.ActiviteQuantiteViewInstance.SetDefaultValues += ActiviteQuantiteView_Instance_SetDefaultValues;
            ActiviteQuantiteView.QuantiteIdProperty.Changing += ActiviteQuantiteView_QuantiteIdProperty_Changing;
            LigneGroupeActiviteView.LigneGroupeActiviteViewInstance.Validating += LigneGroupeActiviteView_Instance_Validating;
        }

        #endregion

        #region Propriétés

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get { return GetValue<Guid>(IdProperty); }
            set { SetValue<Guid>(IdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid DossierId
        {
            get { return GetValue<Guid>(DossierIdProperty); }
            set { SetValue<Guid>(DossierIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid AxeAnalytiqueId
        {
            get { return GetValue<Guid>(AxeAnalytiqueIdProperty); }
            set { SetValue<Guid>(AxeAnalytiqueIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid ExerciceId
        {
            get { return GetValue<Guid>(ExerciceIdProperty); }
            set { SetValue<Guid>(ExerciceIdProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public CodeActiviteView CodeActivite
        {
            get { return GetValue<CodeActiviteView>(CodeActiviteProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get { return GetValue<string>(LibelleProperty); }
            set { SetValue<string>(LibelleProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstStructure
        {
            get { return GetValue<bool?>(EstStructureProperty); }
            set { SetValue<bool?>(EstStructureProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstAffectable
        {
            get { return GetValue<bool?>(EstAffectableProperty); }
            set { SetValue<bool?>(EstAffectableProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstCreationSousActivitePossible
        {
            get { return GetValue<bool?>(EstCreationSousActivitePossibleProperty); }
            set { SetValue<bool?>(EstCreationSousActivitePossibleProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<ActiviteQuantiteView> ListeActiviteQuantite
        {
            get { return GetValue<ListView<ActiviteQuantiteView>>(ListeActiviteQuantiteProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<LigneGroupeActiviteView> ListeLigneGroupeActivite
        {
            get { return GetValue<ListView<LigneGroupeActiviteView>>(ListeLigneGroupeActiviteProperty); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string ActiRefCode
        {
            get { return GetValue<string>(ActiRefCodeProperty); }
            set { SetValue<string>(ActiRefCodeProperty, value); }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public bool? EstRepriseResultatGroupeSousActivite
        {
            get { return GetValue<bool?>(EstRepriseResultatGroupeSousActiviteProperty); }
            set { SetValue<bool?>(EstRepriseResultatGroupeSousActiviteProperty, value); }
        }

        #endregion

        //=======================================================================================================================
        #region Propriétés non persistées

        /// <summary>Permet de savoir si l'utilisateur a les droits de modification du code de l'activité</summary>
        /// <returns>Le <see cref="RightType"/> de modification du code de l'activité</returns>
        [DependOn("IsAdding")]
        [DependOn("IsAdded")]
        public RightType EstCodeModifiableRightType
        {
            get
            {
                return IsAdding ? RightType.None : RightType.Update;
            }
        }

        #endregion

        #region Méthodes et Fonctions

        /// <summary>
        /// Méthode de réordonnancement de la liste des quantités après suppression
        /// </summary>
        /// <param name="indexOrigine">Index à partir duquel on doit réordonner la liste</param>
        /// <param name="liste">Liste à réordonner</param>
        public static void DeplacerOrdreLigneApresSuppression(Int32 indexOrigine, ListView<ActiviteQuantiteView> liste)
        {
            //Déplacement des lignes
            foreach (ActiviteQuantiteView item in liste)
            {
                if (item.Ordre > indexOrigine)
                {
                    item.BeginEdit();
                    item.Ordre = item.Ordre - 1;
                    item.EndEdit();
                }
            }
        }
        #endregion

        #region SetDefaultValues
        private void ActiviteQuantiteView_Instance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<ActiviteQuantite, ActiviteQuantiteView> e)
        {
            ISaisieParamActivite saisieParamActivite = e.EntityView.Module as ISaisieParamActivite;

            e.NewEntity.Ordre = ListeActiviteQuantite.Count;
            e.NewEntity.DossierId = saisieParamActivite.DossierId;
            e.NewEntity.ExerciceId = saisieParamActivite.ExerciceId;
            e.NewEntity.AxeId = saisieParamActivite.FiltreAxe.Id;
            e.NewEntity.ActiviteId = this.Id;
            //On n'enregistre pas les lignes par défaut
            e.IsRecordable = false;
        }
        #endregion

        #region Validation
        private void ParamActiviteUIView_Instance_Initialized(object sender, EntityInstancePropertyInitializedEventArgs<ParamActiviteUI, ParamActiviteUIView> e)
        {
            if (e.Trigger == EntityInstancePropertyInitializedTrigger.Load)
            {
                return;
            }
            //On applique un tri pour les lignes de quantité
            e.EntityView.ListeActiviteQuantite.SortDescriptions.Add(new SortDescription(ActiviteQuantiteView.OrdreProperty.Name, ListSortDirection.Ascending));
        }
        private void ParamActiviteUIView_Instance_Validating(Object sender, EntityInstancePropertyValidatingEventArgs<ParamActiviteUI, ParamActiviteUIView> e)
        {
            var activiteResult = ActiviteRules.ControlerActivite(e.EntityView.UpdatingEntity);

            var result = new BusinessResult();

            var eCache = e.WithClone();

            var violations = activiteResult.AllViolations();

            if (violations != null)
            {

                var foundErrorKinds = new List<Int32>();

                foreach (var bv in violations)
                {
                    if (bv.EntityRefKey.Match(eCache.EntityView.CodeActivite.UpdatingEntity))
                    {
                        if (bv.PropertyName.Equals(CodeActiviteView.CodeProperty.Name) ||
                            bv.PropertyName.Equals(CodeActiviteView.DecoupeProperty.Name))
                        {
                            result.AddError(() => eCache.EntityView.CodeActivite.CodeFusion, bv.ErrorKind, bv.Message);
                            foundErrorKinds.Add(bv.ErrorKind);
                        }
                    }
                }

                foreach (var errorKind in foundErrorKinds)
                {
                    activiteResult.Clear(errorKind);
                }
            }

            e.BusinessResult.Merge(result);
            e.BusinessResult.Merge(activiteResult);
        }

        private void ParamActiviteUIView_ListeActiviteQuantiteProperty_DeleteItems(object sender, DeleteItemsEventArgs<ActiviteQuantiteView> e)
        {
            if (e.ListView.CurrentItem != null)
            {
                //Réorganisation des ordres après suppression
                DeplacerOrdreLigneApresSuppression(e.DeleteItems[0].Ordre.Value - 1, e.ListView);
            }
        }
        #endregion
        #region ActiviteQuantiteView
        private void ActiviteQuantiteView_Instance_Validating(Object sender, EntityInstancePropertyValidatingEventArgs<ActiviteQuantite, ActiviteQuantiteView> e)
        {
            var result = ActiviteRules.ControlerActiviteQuantite(UpdatingEntity, e.EntityView.UpdatingEntity, true);
            e.BusinessResult.Merge(result);
        }

        private void ActiviteQuantiteView_QuantiteIdProperty_Changing(object sender, UpdatablePropertyChangingEventArgs<ActiviteQuantite, ActiviteQuantiteView, Guid> e)
        {
            var result = ActiviteRules.ControlerQuantiteAssociee(UpdatingEntity, e.ProposedValue, false);

            foreach (var violation in result.Violations)
            {
                e.BusinessResult.AddError(() => e.EntityView.QuantiteId, violation.ErrorKind, violation.Message);
            }
        }
        #endregion
        #region LigneGroupeActiviteView
        private void LigneGroupeActiviteView_Instance_Validating(Object sender, EntityInstancePropertyValidatingEventArgs<LigneGroupeActivite, LigneGroupeActiviteView> e)
        {
            var result = new BusinessResult(); ;
            var activiteResult = ActiviteRules.ControlerLigneGroupeActivite(UpdatingEntity, e.EntityView.UpdatingEntity);

            var cache = e.WithClone();

            var violations = activiteResult.AllViolations();

            if (violations != null)
            {

                var foundErrorKinds = new List<Int32>();

                foreach (var bv in violations)
                {
                    if (bv.EntityRefKey.Match(cache.EntityView.RadicalCodeActivite.UpdatingEntity))
                    {
                        if (bv.PropertyName.Equals(CodeActiviteView.CodeProperty.Name) ||
                            bv.PropertyName.Equals(CodeActiviteView.DecoupeProperty.Name))
                        {
                            result.AddError(() => cache.EntityView.RadicalCodeActivite.CodeFusion, bv.ErrorKind, bv.Message);
                            foundErrorKinds.Add(bv.ErrorKind);
                        }
                    }
                }

                foreach (var errorKind in foundErrorKinds)
                {
                    activiteResult.Clear(errorKind);
                }
            }
            e.BusinessResult.Merge(result);
            e.BusinessResult.Merge(activiteResult);
        }
        #endregion
    }
}
