/*
 * Wraps a NupleAffichage entity for editing: it exposes the entity's fields through static
 * property descriptors, fills in defaults for new entities, validates them and checks their
 * display formula. The static constructor attaches handlers shared by the whole type: default
 * values, a required formula expression, and a character filter for CodeAffichage. Each instance
 * constructor adds that instance's handlers to the shared Validating event and to the
 * ExpressionMetier Changed event. VerifierFormule compiles the formula, checks it with
 * NupleAffichageRules and writes the resolved id into ClasseMetierId or NupleId. Those two ids
 * then drive the access flags and PerimetreIdClasseOuNuple, which validation uses to decide
 * whether EstDefaut may be set.
 */
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using Lanlavik.ComponentModel;
using Lanlavik.ServiceModel;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Data;
using static Lanlavik.Windows.UIContextBase<Lanlavik.Compta.Common.ApplicationParametree.Commun.ApplicationParametreeUIContext>;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Entity fields are read and written through the static descriptors below, not through backing
    /// fields. Computed properties marked DependOn are tied to the descriptors whose names they
    /// list.
    /// </summary>
    public class NupleAffichageView : EntityViewBase<NupleAffichage>
    {
        /// <summary>
        /// <para>Identifie la propriété <see cref="DroitModificationEstDefaut" />.</para>
        /// </summary>
        /// <hierarchie>DonneeFormuleView/ExpressionMetier</hierarchie>
        public static readonly ViewBase<NupleAffichage>.ViewValueProperty<NupleAffichageView, bool> DroitModificationEstDefautProperty = new ViewBase<NupleAffichage>.ViewValueProperty<NupleAffichageView, bool>("DroitModificationEstDefaut");

        /// <summary>
        /// The instance descriptor carries the type-wide SetDefaultValues and Validating events
        /// that the constructors hook into.
        /// </summary>
        public static readonly EntityInstanceProperty<NupleAffichage, NupleAffichageView> NupleAffichageViewInstance = new EntityInstanceProperty<NupleAffichage, NupleAffichageView>();

        /// <summary>
        /// Each descriptor is keyed by the member name passed as its string. The typed properties
        /// at the end of the class read and write through these descriptors.
        /// </summary>
        public static readonly EntityValueProperty<NupleAffichage, NupleAffichageView, Guid> IdProperty = new EntityValueProperty<NupleAffichage, NupleAffichageView, Guid>("Id");

        public static readonly EntityValueProperty<NupleAffichage, NupleAffichageView, Guid> PerimetreIdProperty = new EntityValueProperty<NupleAffichage, NupleAffichageView, Guid>("PerimetreId");

        public static readonly EntityValueProperty<NupleAffichage, NupleAffichageView, Guid?> ClasseMetierIdProperty = new EntityValueProperty<NupleAffichage, NupleAffichageView, Guid?>("ClasseMetierId");

        public static readonly EntityValueProperty<NupleAffichage, NupleAffichageView, Guid?> NupleIdProperty = new EntityValueProperty<NupleAffichage, NupleAffichageView, Guid?>("NupleId");

        public static readonly EntityValueProperty<NupleAffichage, NupleAffichageView, string> CodeAffichageProperty = new EntityValueProperty<NupleAffichage, NupleAffichageView, string>("CodeAffichage");

        /// <summary>
        /// List descriptors are exposed below as read-only ListView properties, so items are
        /// changed through the list rather than by replacing it.
        /// </summary>
        public static readonly EntityListProperty<NupleAffichage, NupleAffichageView, NupleAffichageDonneeDefinition, NupleAffichageDonneeDefinitionView> ListeNupleAffichageDonneeDefinitionProperty = new EntityListProperty<NupleAffichage, NupleAffichageView, NupleAffichageDonneeDefinition, NupleAffichageDonneeDefinitionView>("ListeNupleAffichageDonneeDefinition");

        public static readonly EntityListProperty<NupleAffichage, NupleAffichageView, NupleAffichageTri, NupleAffichageTriView> ListeNupleAffichageTriProperty = new EntityListProperty<NupleAffichage, NupleAffichageView, NupleAffichageTri, NupleAffichageTriView>("ListeNupleAffichageTri");

        /// <summary>
        /// The referenced DonneeFormule is reached through FormuleAffichage.UpdatingEntity when the
        /// formula is compiled and verified.
        /// </summary>
        public static readonly EntityReferenceProperty<NupleAffichage, NupleAffichageView, DonneeFormule, DonneeFormuleView> FormuleAffichageProperty = new EntityReferenceProperty<NupleAffichage, NupleAffichageView, DonneeFormule, DonneeFormuleView>("FormuleAffichage");

        public static readonly EntityValueProperty<NupleAffichage, NupleAffichageView, bool?> EstDefautProperty = new EntityValueProperty<NupleAffichage, NupleAffichageView, bool?>("EstDefaut");

        static NupleAffichageView()
        {
            // Being static, this handler runs for every DonneeFormuleView that is validated, not
            // only for the formula owned by a NupleAffichageView.
            DonneeFormuleView.DonneeFormuleViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<DonneeFormule, DonneeFormuleView>>(DonneeFormuleViewInstance_Validating);
            NupleAffichageViewInstance.SetDefaultValues += new EventHandler<EntityInstancePropertySetDefaultValuesEventArgs<NupleAffichage, NupleAffichageView>>(NupleAffichageViewInstance_SetDefaultValues);
            // Sets the allowed characters for CodeAffichage to lowercase ASCII letters, digits and
            // underscore.
            CodeAffichageProperty.FilterChar = "abcdefghijklmnopqrstuvwxyz0123456789_";
        }

        /// <summary>
        /// <para>Obtient l'accessibilité aux propriétés liées à l'affichage des donnée de la grille dans le UI</para>
        /// <para>La ClasseMetierId et le NupleId du nupleAffichage doit être vide </para>
        /// </summary>
        /// <hierarchie>DonneeFormuleView/FormuleAffichage</hierarchie>
        /// <hierarchie>DonneeFormuleView/ExpressionMetier</hierarchie>
        [DependOn("ClasseMetierId")]
        [DependOn("NupleId")]
        public bool AccessibiliteGrille
        {
            get
            {
                // Without the modification right, the grid is never accessible. With it, the
                // result is true when ClasseMetierId is set, and otherwise true only when NupleId
                // is set. For example, if both ids are null the result is false.
                if (DroitModification)
                {
                    if (ClasseMetierId == null)
                    {
                        return NupleId != null;
                    }
                    return true;
                }
                return false;
            }
        }

        /// <summary>
        /// <para>Obtient indique si on a droit de modifier le nuple d'affichage si pas, on désactive les propriétés du NupleAffichageView</para>
        /// </summary>
        /// <hierarchie>DonneeFormuleView/ExpressionMetier</hierarchie>
        public bool DroitModification
        {
            // Compares the entity's perimeter with the active one in the context. This property
            // has no DependOn attribute, so it does not declare a dependency on PerimetreId.
            get { return Lanlavik.GuidHelper.IsEqual(PerimetreId, DefaultContext.PerimetreIdActif); }
        }

        /// <summary>
        /// <para>Obtient si la propriété tri doit être active.</para>
        /// </summary>
        /// <hierarchie>DonneeFormuleView/ExpressionMetier</hierarchie>
        [DependOn("ClasseMetierId")]
        public bool? AccessibiliteTri
        {
            // Returns null when no ClasseMetierId is set, even if NupleId is set. Otherwise it
            // returns the modification right.
            get { return ClasseMetierId != null ? new bool?(DroitModification) : null; }
        }

        /// <summary>
        /// <para>Obtient si le droit de modification sur le champs EstDefaut</para>
        /// </summary>
        /// <hierarchie>DonneeFormuleView/ExpressionMetier</hierarchie>
        public bool DroitModificationEstDefaut
        {
            get { return GetValue(DroitModificationEstDefautProperty); }

            set { SetValue(DroitModificationEstDefautProperty, value); }
        }

        /// <summary>
        /// <para>Obtient ou définit la méthode de vérification à effectuer</para>
        /// </summary>
        /// <hierarchie>DonneeFormule</hierarchie>
        public Func<Noeud, BusinessResult> MethodeVerification { get; set; }

        public NupleAffichageView()
        {
            // The lambda reads FormuleAffichage.UpdatingEntity each time it is called, so it sees
            // the current formula rather than the one present at construction.
            this.MethodeVerification = (Func<Noeud, BusinessResult>)(n => NupleAffichageRules.VerificationTypeFormuleAffichage(n, FormuleAffichage.UpdatingEntity));
            // The handler is added to a static event, so it is invoked with every validated
            // NupleAffichageView in e.EntityView, not just this one.
            NupleAffichageView.NupleAffichageViewInstance.Validating += new EventHandler<EntityInstancePropertyValidatingEventArgs<NupleAffichage, NupleAffichageView>>(this.NupleAffichageViewInstance_Validating);
            // ExpressionMetierProperty is static, so this instance reacts to an ExpressionMetier
            // change on any DonneeFormuleView.
            DonneeFormuleView.ExpressionMetierProperty.Changed += new EventHandler<UpdatablePropertyChangedEventArgs<DonneeFormule, DonneeFormuleView, string>>(this.ExpressionMetierProperty_Changed);
        }

        private void ExpressionMetierProperty_Changed(
        object sender,
        UpdatablePropertyChangedEventArgs<DonneeFormule, DonneeFormuleView, string> e)
        {
            // Verification is skipped until a CodeAffichage exists. The handler re-verifies this
            // view's own formula, which can update ClasseMetierId or NupleId as a side effect.
            if (string.IsNullOrEmpty(CodeAffichage))
                return;
            VerifierFormule();
        }

        private static void DonneeFormuleViewInstance_Validating(
      object sender,
      EntityInstancePropertyValidatingEventArgs<DonneeFormule, DonneeFormuleView> e)
        {
            // Rejects a formula whose business expression is null or empty, and ties the error to
            // ExpressionMetier.
            if (string.IsNullOrEmpty(e.EntityView.ExpressionMetier))
                e.BusinessResult.AddError<string>((Expression<Func<string>>)(() => e.EntityView.ExpressionMetier), BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
        }

        private void NupleAffichageViewInstance_Validating(
          object sender,
          EntityInstancePropertyValidatingEventArgs<NupleAffichage, NupleAffichageView> e)
        {
            // The formula is verified only when a code is present. Its errors and warnings are
            // merged into the same validation result.
            if (string.IsNullOrEmpty(e.EntityView.CodeAffichage))
                e.BusinessResult.AddError<string>((Expression<Func<string>>)(() => e.EntityView.CodeAffichage), BusinessErrorKindsApplicationParametree.DonneeObligatoire, BusinessErrorResApplicationParametree.ErreursCommunes.DonneeObligatoire);
            else
                e.BusinessResult.Merge(e.EntityView.VerifierFormule());
            // Any earlier error stops validation here, so the EstDefaut check, which may query
            // data providers, runs only on an otherwise valid entity.
            if (!e.BusinessResult.IsSuccess)
                return;
            NupleAffichageView entityView = e.EntityView;
            // A default display is refused unless the entity's perimeter equals the perimeter of
            // its class or nuple. When neither id resolves, the fallback value from
            // ObtenirPerimetreClasseOuNuple is what gets compared.
            if (entityView.EstDefaut == true && !object.Equals(entityView.PerimetreId, entityView.PerimetreIdClasseOuNuple))
                e.BusinessResult.AddError((Expression<Func<bool?>>)(() => e.EntityView.EstDefaut), BusinessErrorKindsApplicationParametree.AffichageParDefautInterdit, BusinessErrorResApplicationParametree.NupleAffichage.AffichageParDefautInterdit, Array.Empty<object>());
        }

        private static void NupleAffichageViewInstance_SetDefaultValues(
          object sender,
          EntityInstancePropertySetDefaultValuesEventArgs<NupleAffichage, NupleAffichageView> e)
        {
            // A new entity gets a fresh Id, the active perimeter, empty child lists and an empty
            // formula, so that FormuleAffichage.UpdatingEntity is available to VerifierFormule.
            e.NewEntity.Id = Guid.NewGuid();
            e.NewEntity.PerimetreId = DefaultContext.PerimetreIdActif;
            e.NewEntity.ListeNupleAffichageDonneeDefinition = new List<NupleAffichageDonneeDefinition>();
            e.NewEntity.ListeNupleAffichageTri = new List<NupleAffichageTri>();
            e.NewEntity.FormuleAffichage = new DonneeFormule();
        }

        /// <summary>
        /// <para>Vérifier si l'expression est correcte.</para>
        /// </summary>
        /// <hierarchie>DonneeFormuleView/FormuleAffichage</hierarchie>
        /// <hierarchie>DonneeFormuleView/ExpressionMetier</hierarchie>
        /// <hierarchie>DonneeFormule</hierarchie>
        public BusinessResult VerifierFormule()
        {
            // Compiles the formula against the perimeters authorized in the context and the active
            // perimeter. The returned result is the one this method later merges into and returns.
            BusinessResult<ResultatCompilation> businessResult = ServiceProviderHelper<IParseurService>.Instance.CompilerFormule(this.FormuleAffichage.UpdatingEntity, new EnumTypeDonnee?(), false, new Guid?(), new Guid?(), (IEnumerable<Guid>)DefaultContext.ListePerimetreIdAutorise, DefaultContext.PerimetreIdActif, new Guid?(), true, false);
            // Rule checks run only when compilation succeeded and produced an expression.
            // Otherwise the compile result is returned as it is.
            if (businessResult.IsSuccess && (object)businessResult.Value.ExpressionCompilee != null)
            {
                // The rules get two lookups that load a relation class or a filtered relation
                // class by id through the module's data providers, scoped to the context
                // perimeters. They return the class or nuple id the formula resolves to.
                BusinessResult<Guid?> fromVerifRuleNoeudFormule = NupleAffichageRules.VerificationFormuleAffichage(businessResult.Value.ExpressionCompilee, FormuleAffichage.UpdatingEntity, (Func<Guid, BusinessResult<RelationClasseMetier>>)(relationClasseId => ((IObjectProvider)base.Module).InstanceFor<RelationClasseMetierDataProvider>(RelationClasseMetierDataProvider.DataProviderDescription).ObtenirRelationClasseMetier(relationClasseId, DefaultContext.ListePerimetreIdAutorise, DefaultContext.PerimetreIdActif)), (Func<Guid, BusinessResult<RelationClasseMetierFiltree>>)(relationClasseFiltreeId => ((IObjectProvider)base.Module).InstanceFor<RelationClasseMetierFiltreeDataProvider>(RelationClasseMetierFiltreeDataProvider.DataProviderDescription).ObtenirRelationClasseMetierFiltree(relationClasseFiltreeId, DefaultContext.ListePerimetreIdAutorise, DefaultContext.PerimetreIdActif)));
                // Merging puts the rule errors into the compile result, so one IsSuccess reflects
                // both steps.
                businessResult.Merge((BusinessResult)fromVerifRuleNoeudFormule);
                if (businessResult.IsSuccess)
                {
                    // For an entity that is neither added nor being added, a warning is raised
                    // when the resolved id matches neither current id. For example, with
                    // ClasseMetierId A and a resolved B there is a warning, while a resolved A
                    // gives none.
                    if (!this.IsAdded && !this.IsAdding && (!GuidHelper.IsEqual(this.ClasseMetierId, fromVerifRuleNoeudFormule.Value) && !GuidHelper.IsEqual(this.NupleId, fromVerifRuleNoeudFormule.Value)))
                        businessResult.AddWarning(BusinessErrorKindsApplicationParametree.ModificationClasseOuNuple, BusinessErrorResApplicationParametree.NupleAffichage.ModificationClasseOuNuple, CodeAffichage);
                    // Only these two node types store the resolved id, and each writes only its
                    // own field, leaving the other id as it was. Any other node type changes
                    // neither id.
                    if (businessResult.Value.ExpressionCompilee.TypeNoeud == EnumTypeDonnee.ExpressionMetier)
                        this.ClasseMetierId = fromVerifRuleNoeudFormule.Value;
                    else if (businessResult.Value.ExpressionCompilee.TypeNoeud == EnumTypeDonnee.InstanceNuple)
                        this.NupleId = fromVerifRuleNoeudFormule.Value;
                }
            }
            // The caller receives the compile result, still typed with ResultatCompilation,
            // carrying any merged rule errors and warnings.
            return businessResult;
        }

        /// <summary>
        /// <para>Obtient le périmètre de la classe ou du nuple.</para>
        /// </summary>
        /// <hierarchie>DonneeFormuleView/FormuleAffichage</hierarchie>
        /// <hierarchie>DonneeFormuleView/ExpressionMetier</hierarchie>
        [DependOn("ClasseMetierId")]
        [DependOn("NupleId")]
        public Guid? PerimetreIdClasseOuNuple
        {
            // Recomputed on each read, which can mean a data-provider call every time the property
            // is read.
            get { return this.ObtenirPerimetreClasseOuNuple(this.ClasseMetierId, this.NupleId); }
        }

        private Guid? ObtenirPerimetreClasseOuNuple(
          Guid? classeMetierId,
          Guid? nupleId)
        {
            // Starts from a fallback value that is returned when neither id is usable or the
            // lookup fails.
            Guid? empty = new Guid?(Guid.Empty);
            // A class id takes priority: the nuple is consulted only when ClasseMetierId is null
            // or empty.
            if (!GuidHelper.IsNullOrEmpty(classeMetierId))
            {
                BusinessResult<ClasseMetier> metier = ((IObjectProvider)this.Module).InstanceFor<ClasseMetierDataProvider>(ClasseMetierDataProvider.DataProviderDescription).ObtenirClasseMetier(classeMetierId.Value, new Guid?());
                // A failed result or a missing class leaves the fallback value in place.
                if (this.CheckBusinessResult((BusinessResult)metier) && metier.Value != null)
                    empty = new Guid?(metier.Value.PerimetreId);
            }
            else if (!GuidHelper.IsNullOrEmpty(nupleId))
            {
                BusinessResult<Nuple> nuple = ((IObjectProvider)this.Module).InstanceFor<NupleDataProvider>(NupleDataProvider.DataProviderDescription).ObtenirNuple(nupleId.Value, new Guid?());
                // The nuple lookup follows the same rule as the class lookup: a failure or a
                // missing entity keeps the fallback.
                if (this.CheckBusinessResult((BusinessResult)nuple) && nuple.Value != null)
                    empty = new Guid?(nuple.Value.PerimetreId);
            }
            return empty;
        }

        public Guid Id
        {
            get { return GetValue((IInputPropertyDescriptor<Guid>)IdProperty); }

            set { SetValue((IInputPropertyDescriptor<Guid>)IdProperty, value); }
        }

        public Guid PerimetreId
        {
            get { return GetValue((IInputPropertyDescriptor<Guid>)PerimetreIdProperty); }

            set { SetValue((IInputPropertyDescriptor<Guid>)PerimetreIdProperty, value); }
        }

        public Guid? ClasseMetierId
        {
            get { return GetValue((IInputPropertyDescriptor<Guid?>)ClasseMetierIdProperty); }

            set { SetValue((IInputPropertyDescriptor<Guid?>)ClasseMetierIdProperty, value); }
        }

        public Guid? NupleId
        {
            get { return GetValue((IInputPropertyDescriptor<Guid?>)NupleIdProperty); }

            set { SetValue((IInputPropertyDescriptor<Guid?>)NupleIdProperty, value); }
        }

        public string CodeAffichage
        {
            get { return GetValue((IInputPropertyDescriptor<string>)CodeAffichageProperty); }

            set { SetValue((IInputPropertyDescriptor<string>)CodeAffichageProperty, value); }
        }

        /// <summary>
        /// There is no setter; items are added or removed through the returned ListView.
        /// </summary>
        public ListView<NupleAffichageDonneeDefinitionView> ListeNupleAffichageDonneeDefinition
        {
            get { return GetValue((IInputPropertyDescriptor<ListView<NupleAffichageDonneeDefinitionView>>)ListeNupleAffichageDonneeDefinitionProperty); }
        }

        public ListView<NupleAffichageTriView> ListeNupleAffichageTri
        {
            get { return GetValue((IInputPropertyDescriptor<ListView<NupleAffichageTriView>>)ListeNupleAffichageTriProperty); }
        }

        /// <summary>
        /// Read-only: the formula object is created with the entity's defaults and edited in place
        /// through its own view.
        /// </summary>
        public DonneeFormuleView FormuleAffichage
        {
            get { return GetValue((IInputPropertyDescriptor<DonneeFormuleView>)FormuleAffichageProperty); }
        }

        /// <summary>
        /// Nullable, so only an explicit true is treated as a default display by validation; null
        /// and false pass that check.
        /// </summary>
        public bool? EstDefaut
        {
            get { return GetValue((IInputPropertyDescriptor<bool?>)EstDefautProperty); }

            set { SetValue((IInputPropertyDescriptor<bool?>)EstDefautProperty, value); }
        }
    }
}
