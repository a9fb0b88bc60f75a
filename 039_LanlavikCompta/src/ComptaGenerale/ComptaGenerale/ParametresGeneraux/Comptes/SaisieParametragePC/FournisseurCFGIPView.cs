namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.SaisieParametragePC
{
	using System;
	using System.Collections.Generic;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.PropertyDescription;
	using Lanlavik.CFGIP.General.Tiers;
	
	/// <summary>This class is an entity view bound on entity <see cref="T:Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP" />. An entity view allows the use of entity in the Lanlavik.Windows presentation framework. It provides properties on entity fields, value entities navigation properties, to populate collections in collection entities navigation properties and to expose entity references</summary>
	public class FournisseurCFGIPView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP>
	{
		///<summary>
		///Instance Property
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView> FournisseurCFGIPViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView>();
		
		///<summary>
		///TiersId Property corresponding to the attribute TiersId of the entity FournisseurCFGIP
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView, System.Guid> TiersIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView, System.Guid>("TiersId");
		
		///<summary>
		///Code Property corresponding to the attribute Code of the entity FournisseurCFGIP
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView, string> CodeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView, string>("Code");
		
		///<summary>
		///VisibleDansLesListes Property corresponding to the attribute VisibleDansLesListes of the entity FournisseurCFGIP
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView, Nullable<bool>> VisibleDansLesListesProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView, Nullable<bool>>("VisibleDansLesListes");
		
		///<summary>
		///NumeroCompte Property corresponding to the attribute NumeroCompte of the entity FournisseurCFGIP
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView, string> NumeroCompteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView, string>("NumeroCompte");
		
		///<summary>
		///Reference Property corresponding to the attribute Reference of the entity FournisseurCFGIP
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView, string> ReferenceProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView, string>("Reference");
		
		///<summary>
		///PerimetreId Property corresponding to the attribute PerimetreId of the entity FournisseurCFGIP
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView, Nullable<System.Guid>> PerimetreIdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView, Nullable<System.Guid>>("PerimetreId");
		
		///<summary>
		///Commentaire Property corresponding to the attribute Commentaire of the entity FournisseurCFGIP
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView, string> CommentaireProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView, string>("Commentaire");
		
		///<summary>
		///ListeNumeroCompte Property corresponding to the attribute ListeNumeroCompte of the entity FournisseurCFGIP
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView, string> ListeNumeroCompteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView, string>("ListeNumeroCompte");
		
		///<summary>
		///Profession Property corresponding to the attribute Profession of the entity FournisseurCFGIP
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView, string> ProfessionProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.CFGIP.General.Tiers.FournisseurCFGIP, FournisseurCFGIPView, string>("Profession");
		
		///<summary>
		///Get or Set the component corresponding to the attribute TiersId of the entity FournisseurCFGIP
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid TiersId
		{
			get
			{
				return this.GetValue<System.Guid>(TiersIdProperty);
			}
			set
			{
				this.SetValue<System.Guid>(TiersIdProperty, value);
			}
		}
		
		///<summary>
		///Get or Set the component corresponding to the attribute Code of the entity FournisseurCFGIP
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
		///Get or Set the component corresponding to the attribute VisibleDansLesListes of the entity FournisseurCFGIP
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<bool> VisibleDansLesListes
		{
			get
			{
				return this.GetValue<Nullable<bool>>(VisibleDansLesListesProperty);
			}
			set
			{
				this.SetValue<Nullable<bool>>(VisibleDansLesListesProperty, value);
			}
		}
		
		///<summary>
		///Get or Set the component corresponding to the attribute NumeroCompte of the entity FournisseurCFGIP
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string NumeroCompte
		{
			get
			{
				return this.GetValue<string>(NumeroCompteProperty);
			}
			set
			{
				this.SetValue<string>(NumeroCompteProperty, value);
			}
		}
		
		///<summary>
		///Get or Set the component corresponding to the attribute Reference of the entity FournisseurCFGIP
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Reference
		{
			get
			{
				return this.GetValue<string>(ReferenceProperty);
			}
			set
			{
				this.SetValue<string>(ReferenceProperty, value);
			}
		}
		
		///<summary>
		///Get or Set the component corresponding to the attribute PerimetreId of the entity FournisseurCFGIP
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Nullable<System.Guid> PerimetreId
		{
			get
			{
				return this.GetValue<Nullable<System.Guid>>(PerimetreIdProperty);
			}
			set
			{
				this.SetValue<Nullable<System.Guid>>(PerimetreIdProperty, value);
			}
		}
		
		///<summary>
		///Get or Set the component corresponding to the attribute Commentaire of the entity FournisseurCFGIP
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Commentaire
		{
			get
			{
				return this.GetValue<string>(CommentaireProperty);
			}
			set
			{
				this.SetValue<string>(CommentaireProperty, value);
			}
		}
		
		///<summary>
		///Get or Set the component corresponding to the attribute ListeNumeroCompte of the entity FournisseurCFGIP
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Collections.Generic.IList<string> ListeNumeroCompte
		{
			get
			{
				return this.GetValue<System.Collections.Generic.IList<string>>(ListeNumeroCompteProperty);
			}
			set
			{
				this.SetValue<System.Collections.Generic.IList<string>>(ListeNumeroCompteProperty, value);
			}
		}
		
		///<summary>
		///Get or Set the component corresponding to the attribute Profession of the entity FournisseurCFGIP
		///</summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public string Profession
		{
			get
			{
				return this.GetValue<string>(ProfessionProperty);
			}
			set
			{
				this.SetValue<string>(ProfessionProperty, value);
			}
		}
	}
}
