using Lanlavik.Compta.ComptaGenerale.GestionEntreprise.GestionDossiers.FicheEntrepriseIndiv.UIEntities;
using Lanlavik.Windows.Data;
using System;
using System.CodeDom.Compiler;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.SaisieFicheEntreprise
{
	///<summary>
	///Contrôleur d'interface du section partenaire selon Type de Personne Physique / Morale
	///</summary>
	public class PartenaireEntrepriseIdentificationUIView : Lanlavik.Windows.Data.EntityViewBase<PartenaireEntrepriseIdentificationUI>
	{
		#region Public Static Properties

		///<summary>
		///<see cref="EntityInstanceProperty"/> instance of <see cref="PartenaireEntrepriseIdentificationUIView"/>.
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<PartenaireEntrepriseIdentificationUI, PartenaireEntrepriseIdentificationUIView> PartenaireEntrepriseIdentificationUIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<PartenaireEntrepriseIdentificationUI, PartenaireEntrepriseIdentificationUIView>();

		///<summary>
		///<see cref="EntityReferenceProperty"/> value instance of Adresse.
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<PartenaireEntrepriseIdentificationUI, PartenaireEntrepriseIdentificationUIView, Lanlavik.CFGIP.General.Tiers.Adresse, AdresseView> AdresseProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityReferenceProperty<PartenaireEntrepriseIdentificationUI, PartenaireEntrepriseIdentificationUIView, Lanlavik.CFGIP.General.Tiers.Adresse, AdresseView>("Adresse");

		///<summary>
		///<see cref="EntityValueProperty"/> value instance of Code.
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PartenaireEntrepriseIdentificationUI, PartenaireEntrepriseIdentificationUIView, string> CodeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PartenaireEntrepriseIdentificationUI, PartenaireEntrepriseIdentificationUIView, string>("Code");

		///<summary>
		///<see cref="EntityValueProperty"/> value instance of FormeJuridique.
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PartenaireEntrepriseIdentificationUI, PartenaireEntrepriseIdentificationUIView, string> FormeJuridiqueProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PartenaireEntrepriseIdentificationUI, PartenaireEntrepriseIdentificationUIView, string>("FormeJuridique");

		///<summary>
		///<see cref="EntityValueProperty"/> value instance of Nom.
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PartenaireEntrepriseIdentificationUI, PartenaireEntrepriseIdentificationUIView, string> NomProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PartenaireEntrepriseIdentificationUI, PartenaireEntrepriseIdentificationUIView, string>("Nom");

		///<summary>
		///<see cref="EntityValueProperty"/> value instance of NomCommercial.
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PartenaireEntrepriseIdentificationUI, PartenaireEntrepriseIdentificationUIView, string> NomCommercialProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PartenaireEntrepriseIdentificationUI, PartenaireEntrepriseIdentificationUIView, string>("NomCommercial");

		///<summary>
		///<see cref="EntityValueProperty"/> value instance of NomComplet.
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PartenaireEntrepriseIdentificationUI, PartenaireEntrepriseIdentificationUIView, string> NomCompletProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PartenaireEntrepriseIdentificationUI, PartenaireEntrepriseIdentificationUIView, string>("NomComplet");

		///<summary>
		///<see cref="EntityValueProperty"/> value instance of Prenom.
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PartenaireEntrepriseIdentificationUI, PartenaireEntrepriseIdentificationUIView, string> PrenomProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PartenaireEntrepriseIdentificationUI, PartenaireEntrepriseIdentificationUIView, string>("Prenom");

		///<summary>
		///<see cref="EntityValueProperty"/> value instance of TitreId.
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PartenaireEntrepriseIdentificationUI, PartenaireEntrepriseIdentificationUIView, Nullable<Guid>> TitreIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PartenaireEntrepriseIdentificationUI, PartenaireEntrepriseIdentificationUIView, Nullable<Guid>>("TitreId");

		///<summary>
		///<see cref="EntityValueProperty"/> value instance of TypeDenomination.
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PartenaireEntrepriseIdentificationUI, PartenaireEntrepriseIdentificationUIView, Lanlavik.CFGIP.General.Parametres.Tiers.TypeDenomination> TypeDenominationProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PartenaireEntrepriseIdentificationUI, PartenaireEntrepriseIdentificationUIView, Lanlavik.CFGIP.General.Parametres.Tiers.TypeDenomination>("TypeDenomination");

		///<summary>
		///<see cref="EntityValueProperty"/> value instance of TypePartenaire.
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PartenaireEntrepriseIdentificationUI, PartenaireEntrepriseIdentificationUIView, Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypePartenaire>> TypePartenaireProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<PartenaireEntrepriseIdentificationUI, PartenaireEntrepriseIdentificationUIView, Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypePartenaire>>("TypePartenaire");

		#endregion

		#region public instance properties

		///<summary>
		///<see cref="EntityReferenceProperty"/> value instance of Adresse.
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.CFGIP.General.Tiers.AdresseView Adresse
		{
			get
			{
				return this.GetValue<Lanlavik.CFGIP.General.Tiers.AdresseView>(AdresseProperty);
			}
		}

		///<summary>
		///<see cref="EntityValueProperty"/> value instance of Code.
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Code
		{
			get
			{
				return this.GetValue<string>(CodeProperty);
			}
			set
			{
				this.SetValue<string>(CodeProperty, value);
			}
		}

		///<summary>
		///<see cref="EntityValueProperty"/> value instance of FormeJuridique.
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string FormeJuridique
		{
			get
			{
				return this.GetValue<string>(FormeJuridiqueProperty);
			}
			set
			{
				this.SetValue<string>(FormeJuridiqueProperty, value);
			}
		}

		///<summary>
		///<see cref="EntityValueProperty"/> value instance of Nom.
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Nom
		{
			get
			{
				return this.GetValue<string>(NomProperty);
			}
			set
			{
				this.SetValue<string>(NomProperty, value);
			}
		}

		///<summary>
		///<see cref="EntityValueProperty"/> value instance of NomCommercial.
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NomCommercial
		{
			get
			{
				return this.GetValue<string>(NomCommercialProperty);
			}
			set
			{
				this.SetValue<string>(NomCommercialProperty, value);
			}
		}

		///<summary>
		///<see cref="EntityValueProperty"/> value instance of NomComplet.
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NomComplet
		{
			get
			{
				return this.GetValue<string>(NomCompletProperty);
			}
			set
			{
				this.SetValue<string>(NomCompletProperty, value);
			}
		}

		///<summary>
		///<see cref="EntityValueProperty"/> value instance of Prenom.
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Prenom
		{
			get
			{
				return this.GetValue<string>(PrenomProperty);
			}
			set
			{
				this.SetValue<string>(PrenomProperty, value);
			}
		}

		///<summary>
		///<see cref="EntityValueProperty"/> value instance of TitreId.
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<Guid> TitreId
		{
			get
			{
				return this.GetValue<Nullable<Guid>>(TitreIdProperty);
			}
			set
			{
				this.SetValue<Nullable<Guid>>(TitreIdProperty, value);
			}
		}

		///<summary>
		///<see cref="EntityValueProperty"/> value instance of TypeDenomination.
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.CFGIP.General.Parametres.Tiers.TypeDenomination TypeDenomination
		{
			get
			{
				return this.GetValue<Lanlavik.CFGIP.General.Parametres.Tiers.TypeDenomination>(TypeDenominationProperty);
			}
			set
			{
				this.SetValue<Lanlavik.CFGIP.General.Parametres.Tiers.TypeDenomination>(TypeDenominationProperty, value);
			}
		}

		///<summary>
		///<see cref="EntityValueProperty"/> value instance of TypePartenaire.
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypePartenaire> TypePartenaire
		{
			get
			{
				return this.GetValue<Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypePartenaire>>(TypePartenaireProperty);
			}
			set
			{
				this.SetValue<Nullable<Lanlavik.CFGIP.General.Parametres.Tiers.TypePartenaire>>(TypePartenaireProperty, value);
			}
		}

		#endregion
	}
}
