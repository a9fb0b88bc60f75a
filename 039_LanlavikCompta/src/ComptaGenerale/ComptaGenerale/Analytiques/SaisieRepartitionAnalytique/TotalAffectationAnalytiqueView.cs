/*
 * View over a TotalAffectationAnalytique that exposes four nullable decimal totals, Montant,
 * Pourcentage, Quantite1 and Quantite2, plus a footer label. Each total has a static descriptor
 * built from the entity field name. An instance property reads and writes that total through the
 * base view's GetValue and SetValue using the descriptor. LibelleFooter is computed from
 * Pourcentage alone and picks between two resource strings, both upper-cased with the current
 * culture.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieRepartitionAnalytique {

	/// <summary>
	/// Vue associée à l'entité 'TotalAffectationAnalytique'.
	/// </summary>
	public class TotalAffectationAnalytiqueView : global::Lanlavik.Windows.Data.EntityViewBase<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.TotalAffectationAnalytique> {
		/// <summary>
		/// Propriété représentant l'instance de l'entité 'TotalAffectationAnalytique' associée à cette vue.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.TotalAffectationAnalytique, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieRepartitionAnalytique.TotalAffectationAnalytiqueView> TotalAffectationAnalytiqueViewInstance = new global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.TotalAffectationAnalytique, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieRepartitionAnalytique.TotalAffectationAnalytiqueView>();


		/// <summary>	
		/// Informations de propriété sur la propriété 'Montant'.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.TotalAffectationAnalytique, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieRepartitionAnalytique.TotalAffectationAnalytiqueView, global::System.Decimal?> MontantProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.TotalAffectationAnalytique, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieRepartitionAnalytique.TotalAffectationAnalytiqueView, global::System.Decimal?>("Montant");

		/// <summary>
		/// Code associé à la propriété [Montant]
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<global::System.Decimal> Montant { 
			// Reads through MontantProperty, the descriptor named Montant, so the base view
			// resolves the value. The type is nullable, which lets callers tell a missing total
			// from zero.
			get {return base.GetValue<global::System.Nullable<global::System.Decimal>>(MontantProperty);}
			// Writing goes through SetValue with the same descriptor, so reads and writes of
			// Montant follow one path in the base view.
			set {base.SetValue<global::System.Nullable<global::System.Decimal>>(MontantProperty, value);}
		} 

		/// <summary>	
		/// Informations de propriété sur la propriété 'Pourcentage'.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.TotalAffectationAnalytique, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieRepartitionAnalytique.TotalAffectationAnalytiqueView, global::System.Decimal?> PourcentageProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.TotalAffectationAnalytique, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieRepartitionAnalytique.TotalAffectationAnalytiqueView, global::System.Decimal?>("Pourcentage");

		/// <summary>
		/// Code associé à la propriété [Pourcentage]
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<global::System.Decimal> Pourcentage { 
			// Pourcentage is the only input of LibelleFooter, which declares a dependency on it.
			get {return base.GetValue<global::System.Nullable<global::System.Decimal>>(PourcentageProperty);}
			// Setting Pourcentage can change which footer label applies, as traced in
			// LibelleFooter below.
			set {base.SetValue<global::System.Nullable<global::System.Decimal>>(PourcentageProperty, value);}
		} 

		/// <summary>	
		/// Informations de propriété sur la propriété 'Quantite1'.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.TotalAffectationAnalytique, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieRepartitionAnalytique.TotalAffectationAnalytiqueView, global::System.Decimal?> Quantite1Property = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.TotalAffectationAnalytique, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieRepartitionAnalytique.TotalAffectationAnalytiqueView, global::System.Decimal?>("Quantite1");

		/// <summary>
		/// Code associé à la propriété [Quantite1]
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<global::System.Decimal> Quantite1 { 
			// Quantite1 follows the same descriptor pattern as Montant, with a descriptor keyed by
			// the field name Quantite1.
			get {return base.GetValue<global::System.Nullable<global::System.Decimal>>(Quantite1Property);}
			set {base.SetValue<global::System.Nullable<global::System.Decimal>>(Quantite1Property, value);}
		} 

		/// <summary>	
		/// Informations de propriété sur la propriété 'Quantite2'.
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.TotalAffectationAnalytique, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieRepartitionAnalytique.TotalAffectationAnalytiqueView, global::System.Decimal?> Quantite2Property = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.TotalAffectationAnalytique, global::Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieRepartitionAnalytique.TotalAffectationAnalytiqueView, global::System.Decimal?>("Quantite2");

		/// <summary>
		/// Code associé à la propriété [Quantite2]
		/// </summary>
		[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
		public global::System.Nullable<global::System.Decimal> Quantite2 { 
			// Quantite2 reads and writes through its own descriptor, named Quantite2 like the
			// field it maps.
			get {return base.GetValue<global::System.Nullable<global::System.Decimal>>(Quantite2Property);}
			set {base.SetValue<global::System.Nullable<global::System.Decimal>>(Quantite2Property, value);}
		} 

		/// <summary>
		/// Libellé du pied selon le pourcentage réparti
		/// </summary>
		[Lanlavik.Data.DependOn("Pourcentage")]
		public string LibelleFooter 
		{
			// The DependOn attribute ties this computed label to Pourcentage, since the label has
			// no stored value of its own.
			get 
			{
				// A null Pourcentage skips the test and falls through to the remaining-to-allocate
				// label.
				if (Pourcentage.HasValue)
				{
					// The test is strict: exactly 100 still gives the remaining label, and only a
					// value such as 100.5 or above yields the allocated-total label.
					if (Pourcentage.Value > 100) // Le pourcentage dépasse 100%
					{
						// Example: a Pourcentage of 120 returns the TotalReparti resource
						// upper-cased with the current culture.
						return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.SaisieRepartitionAnalytiqueForm.TotalReparti").ToUpper(System.Globalization.CultureInfo.CurrentCulture);
					}
				}	
				
				// Reached for null and for any value up to and including 100, zero and negatives
				// included. For instance, a Pourcentage of 40 returns the TotalRestantARepartir
				// resource, upper-cased the same way.
				return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Analytiques.SaisieRepartitionAnalytiqueForm.TotalRestantARepartir").ToUpper(System.Globalization.CultureInfo.CurrentCulture);
			}
		}
	}
}
