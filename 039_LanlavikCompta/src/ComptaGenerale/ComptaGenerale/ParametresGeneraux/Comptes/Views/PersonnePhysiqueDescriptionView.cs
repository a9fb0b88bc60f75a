using System;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views
{
	/// <summary>
	/// Permet l'édition des informations de description d'une personne physique.
	/// </summary>
	public class PersonnePhysiqueDescriptionView : EntityViewBase<PersonnePhysiqueDescription>
	{
		/// <summary>
		/// Description de la propriété Instance de l'entité view PersonnePhysiqueDescriptionView par Lanlavik.Build.Core.CodeGeneration.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityInstanceProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView> PersonnePhysiqueDescriptionViewInstance;
		/// <summary>
		/// Description de la propriété PersonnePhysiqueId de l'entité view PersonnePhysiqueDescriptionView par Lanlavik.Build.Core.CodeGeneration.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, Guid> PersonnePhysiqueIdProperty;
		/// <summary>
		/// Description de la propriété DateDescription de l'entité view PersonnePhysiqueDescriptionView par Lanlavik.Build.Core.CodeGeneration.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, Nullable<System.DateTime>> DateDescriptionProperty;
		/// <summary>
		/// Description de la propriété PaysNationalite de l'entité view PersonnePhysiqueDescriptionView par Lanlavik.Build.Core.CodeGeneration.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, Pays, PaysView> PaysNationaliteProperty;
		/// <summary>
		/// Description de la propriété Titre de l'entité view PersonnePhysiqueDescriptionView par Lanlavik.Build.Core.CodeGeneration.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, Nullable<System.Guid>> TitreProperty;
		/// <summary>
		/// Description de la propriété NomUsage de l'entité view PersonnePhysiqueDescriptionView par Lanlavik.Build.Core.CodeGeneration.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, string> NomUsageProperty;
		/// <summary>
		/// Description de la propriété SituationFamiliale de l'entité view PersonnePhysiqueDescriptionView par Lanlavik.Build.Core.CodeGeneration.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, Nullable<SituationFamiliale>> SituationFamilialeProperty;
		/// <summary>
		/// Description de la propriété Adresse de l'entité view PersonnePhysiqueDescriptionView par Lanlavik.Build.Core.CodeGeneration.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityReferenceProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, Adresse, AdresseView> AdresseProperty;
		/// <summary>
		/// Description de la propriété EstTenuSurIsapaye de l'entité view PersonnePhysiqueDescriptionView par Lanlavik.Build.Core.CodeGeneration.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, bool?> EstTenuSurIsapayeProperty;
		/// <summary>
		/// Description de la propriété StatutConjoint de l'entité view PersonnePhysiqueDescriptionView par Lanlavik.Build.Core.CodeGeneration.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, Nullable<StatutConjoint>> StatutConjointProperty;
		/// <summary>
		/// Description de la propriété RegimeMatrimonial de l'entité view PersonnePhysiqueDescriptionView par Lanlavik.Build.Core.CodeGeneration.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly EntityValueProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.RegimeMatrimonial>> RegimeMatrimonialProperty;

		/// <summary>
		/// Constructeur statique
		/// </summary>
		static PersonnePhysiqueDescriptionView()
		{
			PersonnePhysiqueDescriptionViewInstance = new EntityInstanceProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView>();
			PersonnePhysiqueIdProperty = new EntityValueProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, Guid>("PersonnePhysiqueId");
			DateDescriptionProperty = new EntityValueProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, Nullable<System.DateTime>>("DateDescription");
			PaysNationaliteProperty = new EntityReferenceProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, Pays, PaysView>("PaysNationalite");
			TitreProperty = new EntityValueProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, Nullable<System.Guid>>("Titre");
			NomUsageProperty = new EntityValueProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, string>("NomUsage");
			SituationFamilialeProperty = new EntityValueProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, Nullable<SituationFamiliale>>("SituationFamiliale");
			AdresseProperty = new EntityReferenceProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, Adresse, AdresseView>("Adresse");
			EstTenuSurIsapayeProperty = new EntityValueProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, bool?>("EstTenuSurIsapaye");
			StatutConjointProperty = new EntityValueProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, StatutConjoint?>("StatutConjoint");
			RegimeMatrimonialProperty = new EntityValueProperty<PersonnePhysiqueDescription, PersonnePhysiqueDescriptionView, RegimeMatrimonial?>("RegimeMatrimonial");
		}

		/// <summary>
		/// Description de la propriété PersonnePhysiqueId de l'entité view PersonnePhysiqueDescriptionView par Lanlavik.Build.Core.CodeGeneration.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Guid PersonnePhysiqueId
		{
			get { return this.GetValue<global::System.Guid>((IInputPropertyDescriptor<global::System.Guid>)PersonnePhysiqueIdProperty); }
			set { this.SetValue<global::System.Guid>((IInputPropertyDescriptor<global::System.Guid>)PersonnePhysiqueIdProperty, value); }
		}

		/// <summary>
		/// Description de la propriété DateDescription de l'entité view PersonnePhysiqueDescriptionView par Lanlavik.Build.Core.CodeGeneration.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<global::System.DateTime> DateDescription
		{
			get { return this.GetValue<global::System.Nullable<global::System.DateTime>>((IInputPropertyDescriptor<global::System.Nullable<global::System.DateTime>>)DateDescriptionProperty); }
			set { this.SetValue<global::System.Nullable<global::System.DateTime>>((IInputPropertyDescriptor<global::System.Nullable<global::System.DateTime>>)DateDescriptionProperty, value); }
		}

		/// <summary>
		/// Description de la propriété PaysNationalite de l'entité view PersonnePhysiqueDescriptionView par Lanlavik.Build.Core.CodeGeneration.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public PaysView PaysNationalite
		{
			get { return this.GetValue<PaysView>((IInputPropertyDescriptor<PaysView>)PaysNationaliteProperty); }
		}

		/// <summary>
		/// Description de la propriété Titre de l'entité view PersonnePhysiqueDescriptionView par Lanlavik.Build.Core.CodeGeneration.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<global::System.Guid> Titre
		{
			get { return this.GetValue<global::System.Nullable<global::System.Guid>>((IInputPropertyDescriptor<global::System.Nullable<global::System.Guid>>)TitreProperty); }
			set { this.SetValue<global::System.Nullable<global::System.Guid>>((IInputPropertyDescriptor<global::System.Nullable<global::System.Guid>>)TitreProperty, value); }
		}

		/// <summary>
		/// Description de la propriété NomUsage de l'entité view PersonnePhysiqueDescriptionView par Lanlavik.Build.Core.CodeGeneration.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NomUsage
		{
			get { return this.GetValue<string>((IInputPropertyDescriptor<string>)NomUsageProperty); }
			set { this.SetValue<string>((IInputPropertyDescriptor<string>)NomUsageProperty, value); }
		}

		/// <summary>
		/// Description de la propriété SituationFamiliale de l'entité view PersonnePhysiqueDescriptionView par Lanlavik.Build.Core.CodeGeneration.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<global::Lanlavik.CFGIP.General.Parametres.Tiers.SituationFamiliale> SituationFamiliale
		{
			get { return this.GetValue<global::System.Nullable<global::Lanlavik.CFGIP.General.Parametres.Tiers.SituationFamiliale>>((IInputPropertyDescriptor<global::System.Nullable<global::Lanlavik.CFGIP.General.Parametres.Tiers.SituationFamiliale>>)SituationFamilialeProperty); }
			set { this.SetValue<global::System.Nullable<global::Lanlavik.CFGIP.General.Parametres.Tiers.SituationFamiliale>>((IInputPropertyDescriptor<global::System.Nullable<global::Lanlavik.CFGIP.General.Parametres.Tiers.SituationFamiliale>>)SituationFamilialeProperty, value); }
		}

		/// <summary>
		/// Description de la propriété Adresse de l'entité view PersonnePhysiqueDescriptionView par Lanlavik.Build.Core.CodeGeneration.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public AdresseView Adresse
		{
			get { return this.GetValue<AdresseView>((IInputPropertyDescriptor<AdresseView>)AdresseProperty); }
		}

		/// <summary>
		/// Description de la propriété EstTenuSurIsapaye de l'entité view PersonnePhysiqueDescriptionView par Lanlavik.Build.Core.CodeGeneration.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<bool> EstTenuSurIsapaye
		{
			get { return this.GetValue<global::System.Nullable<bool>>((IInputPropertyDescriptor<global::System.Nullable<bool>>)EstTenuSurIsapayeProperty); }
			set { this.SetValue<global::System.Nullable<bool>>((IInputPropertyDescriptor<global::System.Nullable<bool>>)EstTenuSurIsapayeProperty, value); }
		}

		/// <summary>
		/// Description de la propriété StatutConjoint de l'entité view PersonnePhysiqueDescriptionView par Lanlavik.Build.Core.CodeGeneration.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<global::Lanlavik.CFGIP.General.Parametres.Tiers.StatutConjoint> StatutConjoint
		{
			get { return this.GetValue<global::System.Nullable<global::Lanlavik.CFGIP.General.Parametres.Tiers.StatutConjoint>>((IInputPropertyDescriptor<global::System.Nullable<global::Lanlavik.CFGIP.General.Parametres.Tiers.StatutConjoint>>)StatutConjointProperty); }
			set { this.SetValue<global::System.Nullable<global::Lanlavik.CFGIP.General.Parametres.Tiers.StatutConjoint>>((IInputPropertyDescriptor<global::System.Nullable<global::Lanlavik.CFGIP.General.Parametres.Tiers.StatutConjoint>>)StatutConjointProperty, value); }
		}

		/// <summary>
		/// Description de la propriété RegimeMatrimonial de l'entité view PersonnePhysiqueDescriptionView par Lanlavik.Build.Core.CodeGeneration.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<global::Lanlavik.CFGIP.General.Parametres.Tiers.RegimeMatrimonial> RegimeMatrimonial
		{
			get { return this.GetValue<global::System.Nullable<global::Lanlavik.CFGIP.General.Parametres.Tiers.RegimeMatrimonial>>((IInputPropertyDescriptor<global::System.Nullable<global::Lanlavik.CFGIP.General.Parametres.Tiers.RegimeMatrimonial>>)RegimeMatrimonialProperty); }
			set { this.SetValue<global::System.Nullable<global::Lanlavik.CFGIP.General.Parametres.Tiers.RegimeMatrimonial>>((IInputPropertyDescriptor<global::System.Nullable<global::Lanlavik.CFGIP.General.Parametres.Tiers.RegimeMatrimonial>>)RegimeMatrimonialProperty, value); }
		}




	}
}
