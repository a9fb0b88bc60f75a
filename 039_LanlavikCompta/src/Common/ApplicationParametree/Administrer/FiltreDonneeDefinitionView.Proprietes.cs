/*
 * Exposes each criterion of a FiltreDonneeDefinition filter as a typed property on the view: Guid
 * and EnumTypeDonnee lists, strings, bool? flags, DateTime? bounds and a Guid? version. Each
 * criterion has a static readonly descriptor, built from a member name string. Its generic
 * arguments fix the entity type, the view type and the value type. The instance properties keep no
 * state of their own: a getter hands its descriptor to GetValue and a setter hands it to SetValue
 * with the new value. Static field initialisers run first. The static constructor then attaches
 * the view-wide Validating handler and sets IsNullable to false on the VersionId descriptor,
 * before any view instance uses them.
 */
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public partial class FiltreDonneeDefinitionView
    {
        #region Instance

		/// <summary>
		/// Descriptor for the view as a whole. Its Validating event carries the cross-field check
		/// defined in FiltreViewInstance_Validating and is subscribed once in the static
		/// constructor.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView> FiltreDonneeDefinitionViewInstance
            = new global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView>();

        #endregion

        #region Definition des propriétés

		/// <summary>
		/// Each descriptor below is bound by the string passed to its constructor. That string must
		/// match the entity member name exactly, because a rename of the entity member is not
		/// caught by the compiler here.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, string> CodeMetierProperty
            = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, string>("CodeMetier");
		/// <summary>
		/// The label is a plain string value but is validated as a formula in
		/// FiltreViewInstance_Validating.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, string> LibelleProperty
            = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, string>("Libelle");
		/// <summary>
		/// The list descriptors use EntityListPrimitiveProperty, so the element type is part of the
		/// descriptor. The element type must match the entity list type: Guid here, EnumTypeDonnee
		/// for ListeTypeDonnee.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Guid> ListeProcessusIdProperty
            = new global::Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Guid>("ListeProcessusId");
		/// <summary>
		/// Same shape as ListeProcessusIdProperty. The Guid type argument must stay in step with
		/// the IList&lt;Guid&gt; returned by the ListeClasseMetierId property further down. If the
		/// two disagree, that getter's return of GetValue no longer compiles. The key string equals
		/// the view property name.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Guid> ListeClasseMetierIdProperty
            = new global::Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Guid>("ListeClasseMetierId");
		/// <summary>
		/// Third Guid list descriptor, keyed "ListeNupleId". Being static readonly, one descriptor
		/// instance serves every FiltreDonneeDefinitionView. Changing its settings, as the static
		/// constructor does for VersionIdProperty, therefore affects all views at once.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Guid> ListeNupleIdProperty
            = new global::Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Guid>("ListeNupleId");
		/// <summary>
		/// This is the only list of enum values. InitialiserFiltre gives it an empty
		/// List&lt;EnumTypeDonnee&gt;.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDonnee> ListeTypeDonneeProperty
            = new global::Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDonnee>("ListeTypeDonnee");
		/// <summary>
		/// The format is validated as a formula, like the code and label.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, string> FormatProperty
            = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, string>("Format");
		/// <summary>
		/// Declared after FormatProperty instead of with the other Guid lists, and that position
		/// has no effect beyond the order of static initialisation. The language runs every static
		/// field initialiser before the static constructor body. This is why VersionIdProperty is
		/// already assigned when its IsNullable flag is set there.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Guid> ListePerimetreIdProperty
            = new global::Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Guid>("ListePerimetreId");
		/// <summary>
		/// The value type is Guid?, yet the static constructor sets IsNullable to false, so a
		/// missing version is rejected even though the type allows null.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Nullable<global::System.Guid>> VersionIdProperty
            = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Nullable<global::System.Guid>>("VersionId");
		/// <summary>
		/// The flag descriptors use bool?, so a flag can also be unset (null), apart from true and
		/// false. InitialiserFiltre sets every pair to a definite value.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Nullable<bool>> EstDonneeCalculeeProperty
            = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Nullable<bool>>("EstDonneeCalculee");
		/// <summary>
		/// Paired with EstDonneeCalculeeProperty as two separate flags rather than one choice. With
		/// bool? each flag has three states, so this pair alone allows 3 × 3 = 9 combinations.
		/// Nothing in this class rules any of them out.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Nullable<bool>> EstDonneeSaisieProperty
            = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Nullable<bool>>("EstDonneeSaisie");
		/// <summary>
		/// This flag and EstDonneeNonObsoleteProperty form the one pair that InitialiserFiltre does
		/// not switch fully on: obsolete is false, non-obsolete is true.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Nullable<bool>> EstDonneeObsoleteProperty
            = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Nullable<bool>>("EstDonneeObsolete");
		/// <summary>
		/// A separate descriptor with its own stored value, not a computed inverse of
		/// EstDonneeObsoleteProperty. Setting EstDonneeObsolete to true leaves EstDonneeNonObsolete
		/// as it was. Code that needs the two to agree must set both itself.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Nullable<bool>> EstDonneeNonObsoleteProperty
            = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Nullable<bool>>("EstDonneeNonObsolete");
		/// <summary>
		/// Like the other flag descriptors, this is an EntityValueProperty and not a list, so a
		/// view holds a single bool? for it rather than a collection of values.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Nullable<bool>> EstForcableProperty
            = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Nullable<bool>>("EstForcable");
		/// <summary>
		/// Counterpart of EstForcableProperty. With both flags definite there are four
		/// combinations, for example (true, false) or (true, true). This class stores whichever
		/// combination is set and attaches no meaning to it.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Nullable<bool>> EstNonForcableProperty
            = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Nullable<bool>>("EstNonForcable");
		/// <summary>
		/// First of two Est/EstNon pairs about Surchargeable, this one keyed on Domaine. The
		/// Domaine pair and the Dossier pair below are stored independently, so setting one pair
		/// does not touch the other.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Nullable<bool>> EstSurchargeableDomaineProperty
            = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Nullable<bool>>("EstSurchargeableDomaine");
		/// <summary>
		/// Counterpart of EstSurchargeableDomaineProperty, with its own value slot. A null here is
		/// a third state distinct from false.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Nullable<bool>> EstNonSurchargeableDomaineProperty
            = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Nullable<bool>>("EstNonSurchargeableDomaine");
		/// <summary>
		/// Dossier-level flag, with the same bool? value type as the Domaine pair above. The key
		/// "EstSurchargeableDossier" must keep matching the EstSurchargeableDossier property name
		/// used below.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Nullable<bool>> EstSurchargeableDossierProperty
            = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Nullable<bool>>("EstSurchargeableDossier");
		/// <summary>
		/// Counterpart of EstSurchargeableDossierProperty. As with the other Est/EstNon pairs, no
		/// code here derives one value from the other.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Nullable<bool>> EstNonSurchargeableDossierProperty
            = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Nullable<bool>>("EstNonSurchargeableDossier");
		/// <summary>
		/// EstPlanComptableAgricole and EstPlanComptableGeneral are not an Est/EstNon pair but two
		/// distinct flags. Each is still bool?, so either can be left null while the other is set.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Nullable<bool>> EstPlanComptableAgricoleProperty
            = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Nullable<bool>>("EstPlanComptableAgricole");
		/// <summary>
		/// Flag descriptor for EstPlanComptableGeneral, following the same key convention as the
		/// rest. The string passed to the constructor is identical to the property name below.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Nullable<bool>> EstPlanComptableGeneralProperty
            = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Nullable<bool>>("EstPlanComptableGeneral");
		/// <summary>
		/// The start and end modification dates are DateTime? and neither is given a value by
		/// InitialiserFiltre, so both start as whatever the entity holds. Nothing here checks that
		/// the start is before the end.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Nullable<global::System.DateTime>> DateModificationDebutProperty
            = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Nullable<global::System.DateTime>>("DateModificationDebut");
		/// <summary>
		/// End bound of the modification range. Either bound can be null independently of the
		/// other, because each has its own descriptor and value.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Nullable<global::System.DateTime>> DateModificationFinProperty
            = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Nullable<global::System.DateTime>>("DateModificationFin");
		/// <summary>
		/// The user identifier is a string value. It is neither validated nor initialised in the
		/// code shown.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, string> UtilisateurIdProperty
            = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, string>("UtilisateurId");
		/// <summary>
		/// Uses the same string value descriptor type as CodeMetierProperty. Null and an empty
		/// string are different values of that type, and nothing in this class turns one into the
		/// other.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, string> ReferenceProperty
            = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, string>("Reference");
		/// <summary>
		/// Uniqueness flag, and the first of the last two Est/EstNon pairs in the class. Its value
		/// type is bool?, like the other flags.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Nullable<bool>> EstUniqueProperty
            = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Nullable<bool>>("EstUnique");
		/// <summary>
		/// Counterpart of EstUniqueProperty, kept as its own value so that (true, true) and (false,
		/// false) can both be stored.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Nullable<bool>> EstNonUniqueProperty
            = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Nullable<bool>>("EstNonUnique");
		/// <summary>
		/// Decomposable flag. It follows the same tri-state bool? pattern as the other flags and is
		/// read and written only through its own descriptor.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Nullable<bool>> EstDecomposableProperty
            = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Nullable<bool>>("EstDecomposable");
		/// <summary>
		/// Last descriptor of the class and counterpart of EstDecomposableProperty. A new criterion
		/// would need a descriptor declared in this region plus a matching property that passes
		/// this same kind of descriptor to GetValue and SetValue.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Nullable<bool>> EstNonDecomposableProperty
            = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView, global::System.Nullable<bool>>("EstNonDecomposable");

        #endregion

		/// <summary>
		/// A static constructor runs once per type, before the first use of the type. The handler
		/// is therefore attached once for all views, not per instance, so
		/// FiltreViewInstance_Validating must stay static and read everything through its event
		/// arguments.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        static FiltreDonneeDefinitionView()
        {
            // Without this subscription the formula checks on the code, label and format would
            // never run.
            FiltreDonneeDefinitionViewInstance.Validating += new global::System.EventHandler<global::Lanlavik.Windows.Data.PropertyDescription.EntityInstancePropertyValidatingEventArgs<global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinition, global::Lanlavik.Compta.Common.ApplicationParametree.Administrer.FiltreDonneeDefinitionView>>(FiltreViewInstance_Validating);

            // This overrides the nullability implied by Guid? on this descriptor only, and it
            // applies to every view because the descriptor is static.
            VersionIdProperty.IsNullable = false;
        }


        #region Properties

		/// <summary>
		/// Every property below stores nothing in the view itself. Reads and writes go through
		/// GetValue and SetValue with the matching static descriptor, and an added backing field
		/// would bypass that mechanism.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeMetier
        {
            // An instance getter can only run after an instance exists, and static initialisers
            // have run by then. CodeMetierProperty is therefore assigned before this getter reads
            // it.
            get
            {
                // No cast is needed because the descriptor's string type argument gives GetValue's
                // result the property's type. Changing the descriptor's value type breaks this
                // line at compile time.
                return GetValue(CodeMetierProperty);
            }
            // The setter does no checking of its own. Null, an empty string or any text reaches
            // SetValue unchanged.
            set
            {
                // Reads and writes must use the same static descriptor. Pairing this property with
                // another property's descriptor would silently mix up two filter fields while
                // still compiling, when the value types match.
                SetValue(CodeMetierProperty, value);
            }
        }
		/// <summary>
		/// Same get/set pattern as CodeMetier, keyed by LibelleProperty. Libelle is a plain string
		/// here, with no parsing or trimming done by the property itself.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get
            {
                return GetValue(LibelleProperty);
            }
            set
            {
                // The value goes to SetValue as given, so any formula text in Libelle is stored
                // exactly as entered until validation looks at it.
                SetValue(LibelleProperty, value);
            }
        }
		/// <summary>
		/// The getter returns the list held for this property, and the setter replaces the whole
		/// list. Calling Add on the returned list changes its contents without calling SetValue.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Collections.Generic.IList<System.Guid> ListeProcessusId
        {
            get
            {
                // The getter returns whatever list GetValue yields for this descriptor. The result
                // is typed IList<Guid>, so callers can add, remove or index items on it directly.
                return GetValue(ListeProcessusIdProperty);
            }
            set
            {
                // Assigning a list replaces the whole value through SetValue. Assigning null
                // forwards null, and nothing in this setter rejects it.
                SetValue(ListeProcessusIdProperty, value);
            }
        }
		/// <summary>
		/// Guid list property built the same way as ListeProcessusId. Duplicate Guids in the list
		/// are not removed anywhere in this class.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Collections.Generic.IList<System.Guid> ListeClasseMetierId
        {
            get
            {
                return GetValue(ListeClasseMetierIdProperty);
            }
            set
            {
                // Writing the list here goes through SetValue, unlike changes made to the contents
                // of the list returned by the getter.
                SetValue(ListeClasseMetierIdProperty, value);
            }
        }
		/// <summary>
		/// Guid list keyed by ListeNupleIdProperty. An empty list and a null value are different
		/// values, and this property passes either one through unchanged.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Collections.Generic.IList<System.Guid> ListeNupleId
        {
            get
            {
                return GetValue(ListeNupleIdProperty);
            }
            set
            {
                SetValue(ListeNupleIdProperty, value);
            }
        }
		/// <summary>
		/// The only list property whose elements are EnumTypeDonnee rather than Guid. C# enums do
		/// not restrict their values, so a cast of an undefined number to EnumTypeDonnee can still
		/// be added to this list.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Collections.Generic.IList<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeDonnee> ListeTypeDonnee
        {
            get
            {
                return GetValue(ListeTypeDonneeProperty);
            }
            set
            {
                // Replaces the whole enum list through the descriptor. The element type is fixed
                // by ListeTypeDonneeProperty's third type argument.
                SetValue(ListeTypeDonneeProperty, value);
            }
        }
		/// <summary>
		/// Format is a string criterion like CodeMetier and Libelle, read and written through
		/// FormatProperty with no local handling.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Format
        {
            get
            {
                return GetValue(FormatProperty);
            }
            set
            {
                SetValue(FormatProperty, value);
            }
        }
		/// <summary>
		/// Last of the Guid list properties. Its getter and setter follow the ListeProcessusId
		/// pattern with ListePerimetreIdProperty.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Collections.Generic.IList<System.Guid> ListePerimetreId
        {
            get
            {
                return GetValue(ListePerimetreIdProperty);
            }
            set
            {
                SetValue(ListePerimetreIdProperty, value);
            }
        }
		/// <summary>
		/// The type is Guid?, but validation requires a value because IsNullable is false on
		/// VersionIdProperty.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<System.Guid> VersionId
        {
            get
            {
                // The return type stays Guid?, whatever IsNullable enforces on the descriptor.
                // Callers must still handle a null result at the type level, for example with
                // HasValue.
                return GetValue(VersionIdProperty);
            }
            set
            {
                // A null assignment compiles and reaches SetValue, because the property type
                // allows it. The non-null rule comes from the descriptor setting made in the
                // static constructor, not from this setter.
                SetValue(VersionIdProperty, value);
            }
        }
		/// <summary>
		/// The flags return bool?, so code reading them must handle null as well as true and false.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<bool> EstDonneeCalculee
        {
            // Because the type is bool?, writing if (EstDonneeCalculee) does not compile, since
            // bool? has no implicit conversion to bool. Tests must use == true, == false or
            // GetValueOrDefault(), and GetValueOrDefault() treats null as false.
            get
            {
                return GetValue(EstDonneeCalculeeProperty);
            }
            set
            {
                SetValue(EstDonneeCalculeeProperty, value);
            }
        }
		/// <summary>
		/// Read and written through EstDonneeSaisieProperty, independently of EstDonneeCalculee.
		/// Setting one leaves the other as it was.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<bool> EstDonneeSaisie
        {
            get
            {
                return GetValue(EstDonneeSaisieProperty);
            }
            set
            {
                SetValue(EstDonneeSaisieProperty, value);
            }
        }
		/// <summary>
		/// With bool?, EstDonneeObsolete == false is false when the value is null. So a null flag
		/// matches neither == true nor == false.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<bool> EstDonneeObsolete
        {
            get
            {
                return GetValue(EstDonneeObsoleteProperty);
            }
            set
            {
                SetValue(EstDonneeObsoleteProperty, value);
            }
        }
		/// <summary>
		/// Stored apart from EstDonneeObsolete. Reading both can give contradictory values such as
		/// (true, true) if both were set that way.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<bool> EstDonneeNonObsolete
        {
            get
            {
                return GetValue(EstDonneeNonObsoleteProperty);
            }
            set
            {
                SetValue(EstDonneeNonObsoleteProperty, value);
            }
        }
		/// <summary>
		/// Tri-state flag read through EstForcableProperty. Its setter forwards null as well as
		/// true and false.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<bool> EstForcable
        {
            get
            {
                return GetValue(EstForcableProperty);
            }
            set
            {
                SetValue(EstForcableProperty, value);
            }
        }
		/// <summary>
		/// Counterpart property of EstForcable, with its own descriptor, so its value never changes
		/// as a side effect of setting EstForcable.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<bool> EstNonForcable
        {
            get
            {
                return GetValue(EstNonForcableProperty);
            }
            set
            {
                SetValue(EstNonForcableProperty, value);
            }
        }
		/// <summary>
		/// Domaine-level flag, wired to EstSurchargeableDomaineProperty in both accessors.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<bool> EstSurchargeableDomaine
        {
            get
            {
                return GetValue(EstSurchargeableDomaineProperty);
            }
            set
            {
                SetValue(EstSurchargeableDomaineProperty, value);
            }
        }
		/// <summary>
		/// Negated Domaine flag. It has a separate value, so the pair must be set together to stay
		/// consistent.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<bool> EstNonSurchargeableDomaine
        {
            get
            {
                return GetValue(EstNonSurchargeableDomaineProperty);
            }
            set
            {
                SetValue(EstNonSurchargeableDomaineProperty, value);
            }
        }
		/// <summary>
		/// Dossier-level flag, independent of the two Domaine flags above.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<bool> EstSurchargeableDossier
        {
            get
            {
                return GetValue(EstSurchargeableDossierProperty);
            }
            set
            {
                SetValue(EstSurchargeableDossierProperty, value);
            }
        }
		/// <summary>
		/// Negated Dossier flag, wired to EstNonSurchargeableDossierProperty in both accessors.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<bool> EstNonSurchargeableDossier
        {
            get
            {
                return GetValue(EstNonSurchargeableDossierProperty);
            }
            set
            {
                SetValue(EstNonSurchargeableDossierProperty, value);
            }
        }
		/// <summary>
		/// Agricole flag, read and written through EstPlanComptableAgricoleProperty.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<bool> EstPlanComptableAgricole
        {
            get
            {
                return GetValue(EstPlanComptableAgricoleProperty);
            }
            set
            {
                SetValue(EstPlanComptableAgricoleProperty, value);
            }
        }
		/// <summary>
		/// General flag, stored apart from the Agricole flag, so both, either or neither can be
		/// true.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<bool> EstPlanComptableGeneral
        {
            get
            {
                return GetValue(EstPlanComptableGeneralProperty);
            }
            set
            {
                SetValue(EstPlanComptableGeneralProperty, value);
            }
        }
		/// <summary>
		/// There is no ordering check against DateModificationFin in this class.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<System.DateTime> DateModificationDebut
        {
            // Start bound of the modification range, nullable like the end bound. Each accessor
            // passes DateModificationDebutProperty.
            get
            {
                return GetValue(DateModificationDebutProperty);
            }
            set
            {
                SetValue(DateModificationDebutProperty, value);
            }
        }
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<System.DateTime> DateModificationFin
        {
            // In C#, comparing two DateTime? values with < or > yields false when either one is
            // null. Any later range check must therefore decide separately what a missing bound
            // means.
            get
            {
                return GetValue(DateModificationFinProperty);
            }
            set
            {
                SetValue(DateModificationFinProperty, value);
            }
        }
		/// <summary>
		/// UtilisateurId is held as a string, not as a Guid like the list identifiers above, so no
		/// parsing or format check happens in this property.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string UtilisateurId
        {
            get
            {
                return GetValue(UtilisateurIdProperty);
            }
            set
            {
                SetValue(UtilisateurIdProperty, value);
            }
        }
		/// <summary>
		/// Reference is read and written as text through ReferenceProperty. Whitespace or empty
		/// values are kept as given.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Reference
        {
            get
            {
                return GetValue(ReferenceProperty);
            }
            set
            {
                SetValue(ReferenceProperty, value);
            }
        }
		/// <summary>
		/// Uniqueness flag. A null value satisfies neither EstUnique == true nor EstUnique ==
		/// false.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<bool> EstUnique
        {
            get
            {
                return GetValue(EstUniqueProperty);
            }
            set
            {
                SetValue(EstUniqueProperty, value);
            }
        }
		/// <summary>
		/// Negated uniqueness flag with its own descriptor. Setting EstUnique does not update it.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<bool> EstNonUnique
        {
            get
            {
                return GetValue(EstNonUniqueProperty);
            }
            set
            {
                SetValue(EstNonUniqueProperty, value);
            }
        }
		/// <summary>
		/// Decomposable flag, tri-state like the other flags and routed through
		/// EstDecomposableProperty.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<bool> EstDecomposable
        {
            get
            {
                return GetValue(EstDecomposableProperty);
            }
            set
            {
                SetValue(EstDecomposableProperty, value);
            }
        }
		/// <summary>
		/// Last property of the class and counterpart of EstDecomposable. Its accessors must keep
		/// using EstNonDecomposableProperty so that reads and writes stay on the same value.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public global::System.Nullable<bool> EstNonDecomposable
        {
            get
            {
                return GetValue(EstNonDecomposableProperty);
            }
            set
            {
                SetValue(EstNonDecomposableProperty, value);
            }
        }

        #endregion

    }
}
