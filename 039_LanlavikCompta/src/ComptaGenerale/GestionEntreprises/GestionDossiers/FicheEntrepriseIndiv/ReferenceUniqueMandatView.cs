#pragma warning disable 1591
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv
{
	using Lanlavik.CFGIP.General.Tiers;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;
	using System;

	/// <summary>
	/// Every descriptor below repeats the pair ReferenceUniqueMandat, ReferenceUniqueMandatView as
	/// its first two type arguments, so those arguments must stay in step with this base type if
	/// members are moved to another view.
	/// </summary>
	public class ReferenceUniqueMandatView : EntityViewBase<ReferenceUniqueMandat>
	{
		/// <summary>
		/// Unlike the value descriptors, this one takes no member name, so it stands for the view
		/// as a whole rather than for one entity member.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView> ReferenceUniqueMandatViewInstance = new EntityInstanceProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView>();
		/// <summary>
		/// nameof is resolved at compile time, so renaming Numero on the entity updates this
		/// string, and removing it breaks the build rather than leaving a stale name. The third
		/// type argument, string, matches the type passed to GetValue and SetValue in the Numero
		/// property.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, string> NumeroProperty = new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, string>(nameof(ReferenceUniqueMandat.Numero));
		/// <summary>
		/// The three date descriptors use Nullable&lt;DateTime&gt;, so an unset date is carried as
		/// null rather than as a default DateTime. This class does not check how DateSignature,
		/// DateDebutAutorisation and DateFinAutorisation are ordered relative to each other.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, System.Nullable<DateTime>> DateSignatureProperty = new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, System.Nullable<DateTime>>(nameof(ReferenceUniqueMandat.DateSignature));
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, System.Nullable<DateTime>> DateDebutAutorisationProperty = new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, System.Nullable<DateTime>>(nameof(ReferenceUniqueMandat.DateDebutAutorisation));
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, System.Nullable<DateTime>> DateFinAutorisationProperty = new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, System.Nullable<DateTime>>(nameof(ReferenceUniqueMandat.DateFinAutorisation));
		/// <summary>
		/// Etat is a plain string here, while EtatAmendement below uses the AmendementEtat enum.
		/// They are separate entity members, and this view does not link them.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, string> EtatProperty = new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, string>(nameof(ReferenceUniqueMandat.Etat));
		/// <summary>
		/// Defaut is a nullable bool, so it has three states: true, false and null.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, System.Nullable<bool>> DefautProperty = new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, System.Nullable<bool>>(nameof(ReferenceUniqueMandat.Defaut));
		/// <summary>
		/// IdEntreprise and Id are non-nullable Guid values, so unlike the dates they can never
		/// carry null.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, Guid> IdEntrepriseProperty = new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, Guid>(nameof(ReferenceUniqueMandat.IdEntreprise));
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, Guid> IdProperty = new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, Guid>(nameof(ReferenceUniqueMandat.Id));
		/// <summary>
		/// TypeAmendement and EtatAmendement wrap the enums AmendementType and AmendementEtat in
		/// Nullable, so they accept null as well as the enum values.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, System.Nullable<AmendementType>> TypeAmendementProperty = new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, System.Nullable<AmendementType>>(nameof(ReferenceUniqueMandat.TypeAmendement));
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, string> IBANAmendementProperty = new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, string>(nameof(ReferenceUniqueMandat.IBANAmendement));
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, System.Nullable<AmendementEtat>> EtatAmendementProperty = new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, System.Nullable<AmendementEtat>>(nameof(ReferenceUniqueMandat.EtatAmendement));
		/// <summary>
		/// Each of the twelve value descriptors has a matching instance property below, in the same
		/// order, ending with ICSPrecedent.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, string> ICSPrecedentProperty = new EntityValueProperty<ReferenceUniqueMandat, ReferenceUniqueMandatView, string>(nameof(ReferenceUniqueMandat.ICSPrecedent));

		/// <summary>
		/// Each property below uses the same pattern. The getter and setter hold no state of their
		/// own and delegate to GetValue and SetValue with the matching static descriptor, so
		/// storage and change handling come from the base class for that descriptor.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Numero
		{
			get
			{
				return this.GetValue<string>(NumeroProperty);
			}
			set
			{
				// If this line were given a different descriptor, it would write to another entity
				// member. Each property must pass exactly the descriptor built from its own member
				// name.
				this.SetValue<string>(NumeroProperty, value);
			}
		}

		/// <summary>
		/// When the underlying date is null, reading DateSignature returns null, so callers
		/// comparing dates must check HasValue before using Value.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<DateTime> DateSignature
		{
			get
			{
				return this.GetValue<System.Nullable<DateTime>>(DateSignatureProperty);
			}
			set
			{
				this.SetValue<System.Nullable<DateTime>>(DateSignatureProperty, value);
			}
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<DateTime> DateDebutAutorisation
		{
			get
			{
				return this.GetValue<System.Nullable<DateTime>>(DateDebutAutorisationProperty);
			}
			set
			{
				this.SetValue<System.Nullable<DateTime>>(DateDebutAutorisationProperty, value);
			}
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<DateTime> DateFinAutorisation
		{
			get
			{
				return this.GetValue<System.Nullable<DateTime>>(DateFinAutorisationProperty);
			}
			set
			{
				this.SetValue<System.Nullable<DateTime>>(DateFinAutorisationProperty, value);
			}
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Etat
		{
			get
			{
				return this.GetValue<string>(EtatProperty);
			}
			set
			{
				this.SetValue<string>(EtatProperty, value);
			}
		}

		/// <summary>
		/// Code that tests Defaut has to compare with true explicitly, because a bool? cannot be
		/// used directly as an if condition, and null is distinct from false.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<bool> Defaut
		{
			get
			{
				return this.GetValue<System.Nullable<bool>>(DefautProperty);
			}
			set
			{
				this.SetValue<System.Nullable<bool>>(DefautProperty, value);
			}
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid IdEntreprise
		{
			get
			{
				return this.GetValue<Guid>(IdEntrepriseProperty);
			}
			set
			{
				this.SetValue<Guid>(IdEntrepriseProperty, value);
			}
		}

		/// <summary>
		/// Id maps to ReferenceUniqueMandat.Id, not to IdEntreprise. Swapping the two descriptors
		/// in these accessors would exchange the values without any compile error, because both are
		/// Guid.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Guid Id
		{
			get
			{
				return this.GetValue<Guid>(IdProperty);
			}
			set
			{
				this.SetValue<Guid>(IdProperty, value);
			}
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<AmendementType> TypeAmendement
		{
			get
			{
				return this.GetValue<System.Nullable<AmendementType>>(TypeAmendementProperty);
			}
			set
			{
				this.SetValue<System.Nullable<AmendementType>>(TypeAmendementProperty, value);
			}
		}

		/// <summary>
		/// IBANAmendement is handed to SetValue as a free string, and this view applies no format
		/// check before doing so.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string IBANAmendement
		{
			get
			{
				return this.GetValue<string>(IBANAmendementProperty);
			}
			set
			{
				this.SetValue<string>(IBANAmendementProperty, value);
			}
		}

		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<AmendementEtat> EtatAmendement
		{
			get
			{
				return this.GetValue<System.Nullable<AmendementEtat>>(EtatAmendementProperty);
			}
			set
			{
				this.SetValue<System.Nullable<AmendementEtat>>(EtatAmendementProperty, value);
			}
		}

		/// <summary>
		/// ICSPrecedent closes the list. Adding a member to this view takes both a descriptor field
		/// above and a property shaped like this one.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string ICSPrecedent
		{
			get
			{
				return this.GetValue<string>(ICSPrecedentProperty);
			}
			set
			{
				this.SetValue<string>(ICSPrecedentProperty, value);
			}
		}
	}
}
#pragma warning restore 1591
