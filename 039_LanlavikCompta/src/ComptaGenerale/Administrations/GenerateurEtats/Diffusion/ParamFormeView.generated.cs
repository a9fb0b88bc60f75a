/*
 * Exposes the fields of a ParamForme entity on its view as typed properties, each backed by one
 * static descriptor built once and shared by every ParamFormeView. Scalar fields use an
 * EntityValueProperty whose key string is spelled the same as the matching property, and each
 * property's getter and setter hand that descriptor to the inherited GetValue and SetValue. The
 * two collections use an EntityListProperty and are read-only, returning a ListView of child views
 * rather than child entities. The hand-written half of this partial class builds on these values:
 * LibellePerimetre passes PerimetreId to the perimeter data provider, and LibelleTypeForme turns
 * TypeForme into a resource string.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion
{
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.Internal;
	using Lanlavik.Windows.Data.PropertyDescription;
	using System;
	
	
	/// <summary>
	/// La classe de la vue <c>Forme</c>
	/// </summary>
	public partial class ParamFormeView : EntityViewBase<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme>
	{
		/// <summary>
		/// Unlike every other descriptor in this class, this EntityInstanceProperty is built with
		/// no name argument and no value type; it is typed only on the entity ParamForme and on
		/// this view.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ParamFormeView> ParamFormeViewInstance = new global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ParamFormeView>();
		
		/// <summary>
		/// Descriptor for PerimetreId, typed on the entity, this view and Guid, and keyed by
		/// "PerimetreId". As with every named descriptor here, the key string is the same as the
		/// wrapper property's name, so a rename should change both together. The constructor takes
		/// only the name. The view-only EstAjouteAuPanierProperty in the other half is a
		/// ViewValueProperty, and it is built with an explicit default of false.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ParamFormeView, System.Guid> PerimetreIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ParamFormeView, System.Guid>("PerimetreId");
		
		/// <summary>
		/// The value type is the non-nullable TypeForme enum, so this field cannot hold null.
		/// LibelleTypeForme in the other half passes the value read through this descriptor to
		/// EnumHelper.GetResourceString&lt;TypeForme&gt;, so that label follows whatever TypeForme
		/// holds when it is read.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ParamFormeView, global::Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme> TypeFormeProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ParamFormeView, global::Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme>("TypeForme");
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ParamFormeView, string> CodeProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ParamFormeView, string>("Code");
		
		/// <summary>
		/// The value type is int?, so "no domain" is represented as null. The other identifiers are
		/// typed differently: PerimetreId is a non-nullable Guid and CategorieRevenuId is a string.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ParamFormeView, System.Nullable<int>> DomaineIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ParamFormeView, System.Nullable<int>>("DomaineId");
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ParamFormeView, string> LibelleProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ParamFormeView, string>("Libelle");
		
		/// <summary>
		/// The registered name and the property are "FormePropriete", while the value type is the
		/// enum ProprieteForme; the words are in the opposite order, which matters when searching
		/// for either.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ParamFormeView, global::Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.ProprieteForme> FormeProprieteProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ParamFormeView, global::Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.ProprieteForme>("FormePropriete");
		
		/// <summary>
		/// The creation date is a nullable DateTime, so an entity without a recorded date reads
		/// back as null rather than as a default date.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ParamFormeView, System.Nullable<System.DateTime>> DateCreationProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ParamFormeView, System.Nullable<System.DateTime>>("DateCreation");
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ParamFormeView, string> CollaCreationProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ParamFormeView, string>("CollaCreation");
		
		/// <summary>
		/// The modification date is nullable like DateCreation. CouleurDateModification in the
		/// other half does not read this value; it returns the brush held in its own field, which
		/// starts as DimGray.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ParamFormeView, System.Nullable<System.DateTime>> DateModifProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ParamFormeView, System.Nullable<System.DateTime>>("DateModif");
		
		/// <summary>
		/// Although it is named like an identifier, this value is typed string, unlike DomaineId
		/// (int?) and PerimetreId (Guid). Any code that compares or looks it up works on text, so
		/// case and surrounding spaces count.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ParamFormeView, string> CategorieRevenuIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ParamFormeView, string>("CategorieRevenuId");
		
		/// <summary>
		/// EstObsolete and the flags below are bool?, so each has three states: true, false and
		/// null. A plain "if (EstObsolete)" does not compile; callers test "== true" or use
		/// GetValueOrDefault(), and both treat null the same as false.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ParamFormeView, System.Nullable<bool>> EstObsoleteProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ParamFormeView, System.Nullable<bool>>("EstObsolete");
		
		/// <summary>
		/// The target state type is a nullable TypeEtat. It is a separate enum from TypeForme, and
		/// null here means no target is set.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ParamFormeView, System.Nullable<global::Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat>> TypeEtatCibleProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ParamFormeView, System.Nullable<global::Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat>>("TypeEtatCible");
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ParamFormeView, string> NotesProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ParamFormeView, string>("Notes");
		
		/// <summary>
		/// Three-state flag like EstObsolete. Null is distinct from false until a caller collapses
		/// the two.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ParamFormeView, System.Nullable<bool>> EstStructureProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ParamFormeView, System.Nullable<bool>>("EstStructure");
		
		/// <summary>
		/// Another three-state bool? flag. It is registered under the full name
		/// "EstUtilisableUniquementAppli", which the wrapper property below repeats.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ParamFormeView, System.Nullable<bool>> EstUtilisableUniquementAppliProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ParamFormeView, System.Nullable<bool>>("EstUtilisableUniquementAppli");
		
		/// <summary>
		/// This collection descriptor takes four type arguments: the owner entity ParamForme, this
		/// view, the element entity GEHistorique and the element view GEHistoriqueView. Historiques
		/// therefore yields GEHistoriqueView items, not raw GEHistorique entities.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ParamFormeView, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.GEHistorique, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.GEHistoriqueView> HistoriquesProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ParamFormeView, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.GEHistorique, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.GEHistoriqueView>("Historiques");
		
		/// <summary>
		/// Same shape as HistoriquesProperty, for VersionForme elements, which are exposed as
		/// VersionFormeView items.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ParamFormeView, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.VersionForme, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.VersionFormeView> VersionsProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ParamForme, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.ParamFormeView, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.VersionForme, global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.VersionFormeView>("Versions");
		
		/// <summary>
		/// The LibellePerimetre getter in the other half passes this value to
		/// DonnerLibellePerimetre only while its cached label is null or blank and Module is not
		/// null. Once a non-blank label has been cached, assigning a new PerimetreId does not
		/// change LibellePerimetre. To make it look up again, assign a null or blank
		/// LibellePerimetre.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid PerimetreId
		{
			get
			{
				// Reads through the shared static descriptor. Because Guid is a value type, the
				// result is never null, and LibellePerimetre passes it along whatever it holds.
				return this.GetValue(PerimetreIdProperty);
			}
			set
			{
				// Writes through the same descriptor the getter reads, so a later get uses the
				// same key.
				this.SetValue(PerimetreIdProperty, value);
			}
		}
		
		/// <summary>
		/// This value feeds LibelleTypeForme. Since the enum is non-nullable, GetResourceString
		/// always receives a TypeForme value, never null.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeForme TypeForme
		{
			get
			{
				// Reads through the TypeForme descriptor, typed on the enum, so no cast is needed
				// here.
				return this.GetValue(TypeFormeProperty);
			}
			set
			{
				this.SetValue(TypeFormeProperty, value);
			}
		}
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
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
		
		/// <summary>
		/// Callers should check HasValue before reading .Value, because Nullable&lt;int&gt;.Value
		/// throws InvalidOperationException when it is null.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<int> DomaineId
		{
			get
			{
				return this.GetValue(DomaineIdProperty);
			}
			set
			{
				this.SetValue(DomaineIdProperty, value);
			}
		}
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Libelle
		{
			get
			{
				return this.GetValue(LibelleProperty);
			}
			set
			{
				this.SetValue(LibelleProperty, value);
			}
		}
		
		/// <summary>
		/// Wrapper for the "FormePropriete" descriptor, returning the ProprieteForme enum type.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.ProprieteForme FormePropriete
		{
			get
			{
				return this.GetValue(FormeProprieteProperty);
			}
			set
			{
				this.SetValue(FormeProprieteProperty, value);
			}
		}
		
		/// <summary>
		/// Nullable creation date; formatting code has to handle null before calling DateTime
		/// members.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateCreation
		{
			get
			{
				return this.GetValue(DateCreationProperty);
			}
			set
			{
				this.SetValue(DateCreationProperty, value);
			}
		}
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CollaCreation
		{
			get
			{
				return this.GetValue(CollaCreationProperty);
			}
			set
			{
				this.SetValue(CollaCreationProperty, value);
			}
		}
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DateModif
		{
			get
			{
				return this.GetValue(DateModifProperty);
			}
			set
			{
				this.SetValue(DateModifProperty, value);
			}
		}
		
		/// <summary>
		/// Stays a string end to end; the getter returns the descriptor's string as is.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string CategorieRevenuId
		{
			get
			{
				return this.GetValue(CategorieRevenuIdProperty);
			}
			set
			{
				this.SetValue(CategorieRevenuIdProperty, value);
			}
		}
		
		/// <summary>
		/// Returns bool?, so "!EstObsolete" also yields null when the value is null; it does not
		/// yield true.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstObsolete
		{
			get
			{
				return this.GetValue(EstObsoleteProperty);
			}
			set
			{
				this.SetValue(EstObsoleteProperty, value);
			}
		}
		
		/// <summary>
		/// Returns null when no target state type is set; use HasValue before reading the TypeEtat.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<global::Lanlavik.Compta.ComptaGenerale.Editions.Enumerations.TypeEtat> TypeEtatCible
		{
			get
			{
				return this.GetValue(TypeEtatCibleProperty);
			}
			set
			{
				this.SetValue(TypeEtatCibleProperty, value);
			}
		}
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Notes
		{
			get
			{
				return this.GetValue(NotesProperty);
			}
			set
			{
				this.SetValue(NotesProperty, value);
			}
		}
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstStructure
		{
			get
			{
				return this.GetValue(EstStructureProperty);
			}
			set
			{
				this.SetValue(EstStructureProperty, value);
			}
		}
		
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> EstUtilisableUniquementAppli
		{
			get
			{
				return this.GetValue(EstUtilisableUniquementAppliProperty);
			}
			set
			{
				this.SetValue(EstUtilisableUniquementAppliProperty, value);
			}
		}
		
		/// <summary>
		/// Get-only: the language gives callers no way to assign a different list through this
		/// property. Changes go through the ListView it returns.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Windows.Data.ListView<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.GEHistoriqueView> Historiques
		{
			get
			{
				return this.GetValue(HistoriquesProperty);
			}
		}
		
		/// <summary>
		/// Get-only like Historiques; it yields VersionFormeView items from the "Versions"
		/// descriptor.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Windows.Data.ListView<global::Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Diffusion.VersionFormeView> Versions
		{
			get
			{
				return this.GetValue(VersionsProperty);
			}
		}
	}
}
