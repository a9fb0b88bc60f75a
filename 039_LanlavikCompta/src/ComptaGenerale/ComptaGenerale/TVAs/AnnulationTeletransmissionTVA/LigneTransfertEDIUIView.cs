#pragma warning disable

#region Imports

using System;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data;
using System.CodeDom.Compiler;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.AnnulationTeletransmissionTVA {
	#region Class LigneTransfertEDIUIView
	
	/// <summary>
	/// Represents the typed entity view on <see cref="LigneTransfertEDIUI"/>.
	/// </summary>
	public class LigneTransfertEDIUIView : Lanlavik.Windows.Data.EntityViewBase<LigneTransfertEDIUI> {
		/// <summary>
		/// The instance property.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView> LigneTransfertEDIUIViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView>();
		
		/// <summary>
		/// Propriété CodeEtatProperty
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, System.String> CodeEtatProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, System.String>("CodeEtat");
		
		/// <summary>
		/// Propriété DateProperty
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, System.Nullable<System.DateTime>> DateProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, System.Nullable<System.DateTime>>("Date");
		
		/// <summary>
		/// Propriété DtGenerationProperty
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, System.Nullable<System.DateTime>> DtGenerationProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, System.Nullable<System.DateTime>>("DtGeneration");
		
		/// <summary>
		/// Propriété EstSelectionneProperty
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, System.Nullable<System.Boolean>> EstSelectionneProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, System.Nullable<System.Boolean>>("EstSelectionne");
		
		/// <summary>
		/// Propriété EtatDeclarationProperty
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatDeclarationTVA>> EtatDeclarationProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatDeclarationTVA>>("EtatDeclaration");
		
		/// <summary>
		/// Propriété EtatEnvoiProperty
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA> EtatEnvoiProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA>("EtatEnvoi");
		
		/// <summary>
		/// Propriété IdProperty
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, System.Guid> IdProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, System.Guid>("Id");
		
		/// <summary>
		/// Propriété MtAPayerProperty
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, System.Nullable<System.Decimal>> MtAPayerProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, System.Nullable<System.Decimal>>("MtAPayer");
		
		/// <summary>
		/// Propriété MtARembourserProperty
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, System.Nullable<System.Decimal>> MtARembourserProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, System.Nullable<System.Decimal>>("MtARembourser");
		
		/// <summary>
		/// Propriété PeriodiciteProperty
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, Lanlavik.CFGIP.General.Parametres.Tiers.PeriodiciteTVA> PeriodiciteProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, Lanlavik.CFGIP.General.Parametres.Tiers.PeriodiciteTVA>("Periodicite");
		
		/// <summary>
		/// Propriété PourcentageProperty
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, System.Nullable<System.Decimal>> PourcentageProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, System.Nullable<System.Decimal>>("Pourcentage");
		
		/// <summary>
		/// Propriété SansReglementProperty
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, System.Nullable<System.Boolean>> SansReglementProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, System.Nullable<System.Boolean>>("SansReglement");
		
		/// <summary>
		/// Propriété TypeLigneProperty
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeGeneration> TypeLigneProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeGeneration>("TypeLigne");

		/// <summary>
		/// Propriété ListeCptBancaireProperty
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, CompteBancaireTransfertEDIUI, CompteBancaireTransfertEDIUIView> ListeCptBancaireProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityListProperty<LigneTransfertEDIUI, LigneTransfertEDIUIView, CompteBancaireTransfertEDIUI, CompteBancaireTransfertEDIUIView>("ListeCptBancaire");
		
		/// <summary>
		/// Proxy typé pour la propriété CodeEtat
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.String CodeEtat {
			get {
				return this.GetValue<System.String>(CodeEtatProperty);
			}
			set {
				this.SetValue<System.String>(CodeEtatProperty, value);
			}
		}
		
		/// <summary>
		/// Proxy typé pour la propriété Date
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> Date {
			get {
				return this.GetValue<System.Nullable<System.DateTime>>(DateProperty);
			}
			set {
				this.SetValue<System.Nullable<System.DateTime>>(DateProperty, value);
			}
		}
		
		/// <summary>
		/// Proxy typé pour la propriété DtGeneration
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.DateTime> DtGeneration {
			get {
				return this.GetValue<System.Nullable<System.DateTime>>(DtGenerationProperty);
			}
			set {
				this.SetValue<System.Nullable<System.DateTime>>(DtGenerationProperty, value);
			}
		}
		
		/// <summary>
		/// Proxy typé pour la propriété EstSelectionne
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> EstSelectionne {
			get {
				return this.GetValue<System.Nullable<System.Boolean>>(EstSelectionneProperty);
			}
			set {
				this.SetValue<System.Nullable<System.Boolean>>(EstSelectionneProperty, value);
			}
		}
		
		/// <summary>
		/// Proxy typé pour la propriété EtatDeclaration
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatDeclarationTVA> EtatDeclaration {
			get {
				return this.GetValue<System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatDeclarationTVA>>(EtatDeclarationProperty);
			}
			set {
				this.SetValue<System.Nullable<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatDeclarationTVA>>(EtatDeclarationProperty, value);
			}
		}
		
		/// <summary>
		/// Proxy typé pour la propriété EtatEnvoi
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA EtatEnvoi {
			get {
				return this.GetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA>(EtatEnvoiProperty);
			}
			set {
				this.SetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.EtatEnvoiDeclarationTVA>(EtatEnvoiProperty, value);
			}
		}
		
		/// <summary>
		/// Proxy typé pour la propriété Id
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Guid Id {
			get {
				return this.GetValue<System.Guid>(IdProperty);
			}
			set {
				this.SetValue<System.Guid>(IdProperty, value);
			}
		}
		
		/// <summary>
		/// Proxy typé pour la propriété MtAPayer
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Decimal> MtAPayer {
			get {
				return this.GetValue<System.Nullable<System.Decimal>>(MtAPayerProperty);
			}
			set {
				this.SetValue<System.Nullable<System.Decimal>>(MtAPayerProperty, value);
			}
		}
		
		/// <summary>
		/// Proxy typé pour la propriété MtARembourser
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Decimal> MtARembourser {
			get {
				return this.GetValue<System.Nullable<System.Decimal>>(MtARembourserProperty);
			}
			set {
				this.SetValue<System.Nullable<System.Decimal>>(MtARembourserProperty, value);
			}
		}
		
		/// <summary>
		/// Proxy typé pour la propriété Periodicite
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.CFGIP.General.Parametres.Tiers.PeriodiciteTVA Periodicite {
			get {
				return this.GetValue<Lanlavik.CFGIP.General.Parametres.Tiers.PeriodiciteTVA>(PeriodiciteProperty);
			}
			set {
				this.SetValue<Lanlavik.CFGIP.General.Parametres.Tiers.PeriodiciteTVA>(PeriodiciteProperty, value);
			}
		}
		
		/// <summary>
		/// Proxy typé pour la propriété Pourcentage
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Decimal> Pourcentage {
			get {
				return this.GetValue<System.Nullable<System.Decimal>>(PourcentageProperty);
			}
			set {
				this.SetValue<System.Nullable<System.Decimal>>(PourcentageProperty, value);
			}
		}
		
		/// <summary>
		/// Proxy typé pour la propriété SansReglement
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public System.Nullable<System.Boolean> SansReglement {
			get {
				return this.GetValue<System.Nullable<System.Boolean>>(SansReglementProperty);
			}
			set {
				this.SetValue<System.Nullable<System.Boolean>>(SansReglementProperty, value);
			}
		}
		
		/// <summary>
		/// Proxy typé pour la propriété TypeLigne
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeGeneration TypeLigne {
			get {
				return this.GetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeGeneration>(TypeLigneProperty);
			}
			set {
				this.SetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Enumerations.TypeGeneration>(TypeLigneProperty, value);
			}
		}
		
		/// <summary>
		/// Proxy typé pour la propriété ListeCptBancaire
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public Lanlavik.Windows.Data.ListView<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.AnnulationTeletransmissionTVA.CompteBancaireTransfertEDIUIView> ListeCptBancaire {
			get {
				return this.GetValue<Lanlavik.Windows.Data.ListView<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.AnnulationTeletransmissionTVA.CompteBancaireTransfertEDIUIView>>(ListeCptBancaireProperty);
			}
		}
	}
	#endregion
}
