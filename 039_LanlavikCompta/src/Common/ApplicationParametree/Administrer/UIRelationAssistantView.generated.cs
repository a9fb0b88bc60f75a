/*
 * Exposes the stored fields of a UIRelationAssistant entity as typed properties, through a view
 * built on EntityViewBase. Each field has one static descriptor, created once in the static
 * constructor with the field's name as a string. Every instance property hands its descriptor to
 * the inherited GetValue or SetValue, so no field values are kept in this class itself. The one
 * computed property, TypeRelationLibelle, turns the stored TypeRelation into a resource string and
 * has no setter.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	// Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator @Version 12.33.0
	// Ce fichier ne doit pas être modifié car il sera écrasé ! Les modifications seront perdues.
	using global::Lanlavik.Windows.Data;
	using global::Lanlavik.Windows.Data.PropertyDescription;
	
	/// <summary>
	/// Cette classe permet d'accéder aux valeurs encapsulées par une instance de l'entité UIRelationAssistantView
	/// </summary>
	public class UIRelationAssistantView : EntityViewBase<UIRelationAssistant>
	{
		#pragma warning disable 1591
		/// <summary>
		/// Unlike the value descriptors below, this one carries no field type or field name; it
		/// stands for the view instance as a whole.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<UIRelationAssistant, UIRelationAssistantView> UIRelationAssistantViewInstance;
		/// <summary>
		/// These descriptors are static readonly, so a single object per field is shared by every
		/// view instance and can only be assigned in the static constructor.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<UIRelationAssistant, UIRelationAssistantView, global::System.Guid> IdProperty;
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<UIRelationAssistant, UIRelationAssistantView, global::System.Guid> PerimetreIdProperty;
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<UIRelationAssistant, UIRelationAssistantView, global::System.Guid> ClasseMetierParentIdProperty;
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<UIRelationAssistant, UIRelationAssistantView, global::System.Guid> ClasseOuNupleEnfantIdProperty;
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<UIRelationAssistant, UIRelationAssistantView, string> ClasseOuNupleEnfantLibelleProperty;
		/// <summary>
		/// TypeRelation is not nullable, so every view holds some EnumTypeRelation value;
		/// TypeRelationLibelle depends on this.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<UIRelationAssistant, UIRelationAssistantView, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeRelation> TypeRelationProperty;
		/// <summary>
		/// Both cardinalities are nullable, so null is a state of its own, separate from every
		/// EnumCardinalite member.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<UIRelationAssistant, UIRelationAssistantView, global::System.Nullable<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumCardinalite>> CardinaliteEnfantProperty;
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<UIRelationAssistant, UIRelationAssistantView, global::System.Nullable<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumCardinalite>> CardinaliteParentProperty;
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<UIRelationAssistant, UIRelationAssistantView, string> LibelleProperty;
		#pragma warning restore 1591
		
		/// <summary>
		/// Runs once, before the type's first use, and fills every static descriptor, since
		/// readonly fields cannot be set later.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		static UIRelationAssistantView()
		{
			UIRelationAssistantViewInstance = new EntityInstanceProperty<UIRelationAssistant, UIRelationAssistantView>();
			// Each name string matches the name of the property it backs, for example
			// "PerimetreId" for PerimetreIdProperty, so a renamed property also needs its string
			// updated.
			IdProperty = new EntityValueProperty<UIRelationAssistant, UIRelationAssistantView, global::System.Guid>("Id");
			PerimetreIdProperty = new EntityValueProperty<UIRelationAssistant, UIRelationAssistantView, global::System.Guid>("PerimetreId");
			ClasseMetierParentIdProperty = new EntityValueProperty<UIRelationAssistant, UIRelationAssistantView, global::System.Guid>("ClasseMetierParentId");
			ClasseOuNupleEnfantIdProperty = new EntityValueProperty<UIRelationAssistant, UIRelationAssistantView, global::System.Guid>("ClasseOuNupleEnfantId");
			// ClasseOuNupleEnfantLibelle is a string descriptor, next to the Guid
			// ClasseOuNupleEnfantId, so the child's label and its id are stored as two separate
			// fields.
			ClasseOuNupleEnfantLibelleProperty = new EntityValueProperty<UIRelationAssistant, UIRelationAssistantView, string>("ClasseOuNupleEnfantLibelle");
			TypeRelationProperty = new EntityValueProperty<UIRelationAssistant, UIRelationAssistantView, global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeRelation>("TypeRelation");
			CardinaliteEnfantProperty = new EntityValueProperty<UIRelationAssistant, UIRelationAssistantView, global::System.Nullable<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumCardinalite>>("CardinaliteEnfant");
			CardinaliteParentProperty = new EntityValueProperty<UIRelationAssistant, UIRelationAssistantView, global::System.Nullable<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumCardinalite>>("CardinaliteParent");
			LibelleProperty = new EntityValueProperty<UIRelationAssistant, UIRelationAssistantView, string>("Libelle");
		}

		/// <summary>
		/// This property is read-only and has no descriptor, so nothing is stored for it; it is
		/// rebuilt from TypeRelation on every read.
		/// </summary>
		public string TypeRelationLibelle
		{
			get
			{
				// Reads TypeRelation through its own getter, so a value written by the
				// TypeRelation setter shows up here on the next read.
				return global::Lanlavik.Data.EnumHelper.GetResourceString(TypeRelation);
			}
		}

		#pragma warning disable 1591
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Guid Id
		{
			get
			{
				// The returned value comes from the base class through the shared IdProperty
				// descriptor; this class holds no backing field.
				return GetValue(IdProperty);
			}
			set
			{
				// Writes go through the inherited SetValue with the same descriptor the getter
				// uses, so each getter and setter pair stays tied to one field.
				SetValue(IdProperty, value);
			}
		}
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Guid PerimetreId
		{
			get
			{
				return GetValue(PerimetreIdProperty);
			}
			set
			{
				SetValue(PerimetreIdProperty, value);
			}
		}
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Guid ClasseMetierParentId
		{
			get
			{
				return GetValue(ClasseMetierParentIdProperty);
			}
			set
			{
				SetValue(ClasseMetierParentIdProperty, value);
			}
		}
		
		/// <summary>
		/// The parent side of the relation is kept as ClasseMetierParentId, and the child side as
		/// this id together with its label.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Guid ClasseOuNupleEnfantId
		{
			get
			{
				return GetValue(ClasseOuNupleEnfantIdProperty);
			}
			set
			{
				SetValue(ClasseOuNupleEnfantIdProperty, value);
			}
		}
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string ClasseOuNupleEnfantLibelle
		{
			get
			{
				return GetValue(ClasseOuNupleEnfantLibelleProperty);
			}
			set
			{
				SetValue(ClasseOuNupleEnfantLibelleProperty, value);
			}
		}
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumTypeRelation TypeRelation
		{
			get
			{
				return GetValue(TypeRelationProperty);
			}
			set
			{
				SetValue(TypeRelationProperty, value);
			}
		}
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumCardinalite> CardinaliteEnfant
		{
			get
			{
				// The nullable value passes through unchanged, so callers must handle null as well
				// as the enum members.
				return GetValue(CardinaliteEnfantProperty);
			}
			set
			{
				SetValue(CardinaliteEnfantProperty, value);
			}
		}
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<global::Lanlavik.Compta.Common.ApplicationParametree.Commun.EnumCardinalite> CardinaliteParent
		{
			get
			{
				// Read separately from CardinaliteEnfant; each side of the relation has its own
				// stored value.
				return GetValue(CardinaliteParentProperty);
			}
			set
			{
				SetValue(CardinaliteParentProperty, value);
			}
		}
		
		[global::System.CodeDom.Compiler.GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Libelle
		{
			get
			{
				return GetValue(LibelleProperty);
			}
			set
			{
				// Like every other setter here, this passes the value straight to SetValue and
				// does no checking of its own, so empty or null strings are not rejected at this
				// level.
				SetValue(LibelleProperty, value);
			}
		}
		#pragma warning restore 1591
	}
}
