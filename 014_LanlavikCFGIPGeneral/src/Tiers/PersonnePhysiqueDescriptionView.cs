/*
 * Exposes a PersonnePhysiqueDescription entity as a view object whose fields are read and written
 * through the inherited GetValue and SetValue calls. Each public property is paired with a static
 * descriptor declared at the top of the class, and the property passes that descriptor rather than
 * using a backing field, so the value lives in whatever storage EntityViewBase keeps for the
 * instance. Scalar fields such as dates, flags, identifiers and enum-typed values have both a
 * getter and a setter. The two links to other entities, nationality country and address, come back
 * as their own view types and have only a getter. Most value types are Nullable, so null means
 * "not filled in" and is distinct from false, the zero date or an enum's zero member.
 */
using System;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;

namespace Lanlavik.CFGIP.General.Tiers
{
    /// <summary>
    /// The generic argument binds this view to PersonnePhysiqueDescription, and every descriptor
    /// below carries the same pair of entity and view types as its first two type arguments.
    /// </summary>
    public class PersonnePhysiqueDescriptionView : EntityViewBase<PersonnePhysiqueDescription>
    {
		/// <summary>
		/// The instance descriptor is built with no name argument and no value type, unlike every
		/// other descriptor in the class.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityInstanceProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView> PersonnePhysiqueDescriptionViewInstance = new EntityInstanceProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView>();
		/// <summary>
		/// The string passed to each descriptor's constructor is the same as the name of the
		/// property that uses it, so a rename has to change both. PersonnePhysiqueId is a plain
		/// Guid, not Nullable, so it cannot hold null.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, System.Guid> PersonnePhysiqueIdProperty = new EntityValueProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, System.Guid>("PersonnePhysiqueId");
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, System.Nullable<System.DateTime>> DateDescriptionProperty = new EntityValueProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, System.Nullable<System.DateTime>>("DateDescription");
		/// <summary>
		/// A reference descriptor takes four type arguments: this entity and view, then Pays and
		/// PaysView, which are the entity and view on the other side of the link. The matching
		/// property returns PaysView, not Pays.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityReferenceProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, Lanlavik.CFGIP.General.Parametres.Tiers.Pays, PaysView> PaysNationaliteProperty = new EntityReferenceProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, Lanlavik.CFGIP.General.Parametres.Tiers.Pays, PaysView>("PaysNationalite");
		/// <summary>
		/// Titre is stored as a Nullable Guid, an identifier, not as text or as an enum value.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, System.Nullable<System.Guid>> TitreProperty = new EntityValueProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, System.Nullable<System.Guid>>("Titre");
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, string> NomUsageProperty = new EntityValueProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, string>("NomUsage");
		/// <summary>
		/// SituationFamiliale, StatutConjoint and RegimeMatrimonial are all Nullable enum-typed
		/// values from Parametres.Tiers, so null stays distinct from every member of those enums.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.SituationFamiliale>> SituationFamilialeProperty = new EntityValueProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.SituationFamiliale>>("SituationFamiliale");
		/// <summary>
		/// Like PaysNationalite, this reference is exposed below through a getter only, returning
		/// AdresseView.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityReferenceProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, Adresse, AdresseView> AdresseProperty = new EntityReferenceProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, Adresse, AdresseView>("Adresse");
		/// <summary>
		/// Being Nullable bool, EstTenuSurIsapaye has three states: true, false and null for not
		/// set.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, System.Nullable<bool>> EstTenuSurIsapayeProperty = new EntityValueProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, System.Nullable<bool>>("EstTenuSurIsapaye");
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.StatutConjoint>> StatutConjointProperty = new EntityValueProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.StatutConjoint>>("StatutConjoint");
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public static readonly EntityValueProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.RegimeMatrimonial>> RegimeMatrimonialProperty = new EntityValueProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.RegimeMatrimonial>>("RegimeMatrimonial");
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public System.Guid PersonnePhysiqueId
		{
			get
			{
				// The getter passes the static descriptor, not a name string, so a mistyped
				// descriptor name fails at compile time.
				return this.GetValue<System.Guid>(PersonnePhysiqueIdProperty);
			}
			set
			{
				// The setter hands the value to SetValue with the same descriptor the getter
				// reads, so a value written here is the one the getter returns.
				this.SetValue<System.Guid>(PersonnePhysiqueIdProperty, value);
			}
		}
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public System.Nullable<System.DateTime> DateDescription
		{
			get
			{
				return this.GetValue<System.Nullable<System.DateTime>>(DateDescriptionProperty);
			}
			set
			{
				this.SetValue<System.Nullable<System.DateTime>>(DateDescriptionProperty, value);
			}
		}
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public PaysView PaysNationalite
		{
			// There is no setter, so code using this view can read the linked country view but
			// cannot assign a different one through this property.
			get
			{
				return this.GetValue<PaysView>(PaysNationaliteProperty);
			}
		}
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public System.Nullable<System.Guid> Titre
		{
			get
			{
				return this.GetValue<System.Nullable<System.Guid>>(TitreProperty);
			}
			set
			{
				this.SetValue<System.Nullable<System.Guid>>(TitreProperty, value);
			}
		}
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public string NomUsage
		{
			get
			{
				// The string passes through unchanged in both directions, with no trimming, length
				// check or null handling in this class.
				return this.GetValue<string>(NomUsageProperty);
			}
			set
			{
				this.SetValue<string>(NomUsageProperty, value);
			}
		}
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.SituationFamiliale> SituationFamiliale
		{
			get
			{
				return this.GetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.SituationFamiliale>>(SituationFamilialeProperty);
			}
			set
			{
				this.SetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.SituationFamiliale>>(SituationFamilialeProperty, value);
			}
		}
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public AdresseView Adresse
		{
			get
			{
				// Like PaysNationalite, the address is read-only through this view and comes back
				// as AdresseView.
				return this.GetValue<AdresseView>(AdresseProperty);
			}
		}
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public System.Nullable<bool> EstTenuSurIsapaye
		{
			get
			{
				return this.GetValue<System.Nullable<bool>>(EstTenuSurIsapayeProperty);
			}
			set
			{
				this.SetValue<System.Nullable<bool>>(EstTenuSurIsapayeProperty, value);
			}
		}
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.StatutConjoint> StatutConjoint
		{
			get
			{
				return this.GetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.StatutConjoint>>(StatutConjointProperty);
			}
			set
			{
				this.SetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.StatutConjoint>>(StatutConjointProperty, value);
			}
		}
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.34.0.0")]
		public System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.RegimeMatrimonial> RegimeMatrimonial
		{
			get
			{
				// The type argument given to GetValue and SetValue must match the descriptor's own
				// value type, Nullable RegimeMatrimonial, as it does for every property here.
				return this.GetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.RegimeMatrimonial>>(RegimeMatrimonialProperty);
			}
			set
			{
				this.SetValue<System.Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.RegimeMatrimonial>>(RegimeMatrimonialProperty, value);
			}
		}
    }
}
