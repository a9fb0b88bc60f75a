/*
 * Exposes a ScenarioActualisationCompte through two string properties, CompteDebut and CompteFin,
 * each backed by a static property descriptor; the accessors go through GetValue and SetValue
 * rather than a field, so reads and writes pass through the view's property system.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieScenarioActualisationEtalon
{
	/// <summary>
	/// Partie générée de la vue de l'entité <see cref="ScenarioActualisationCompte"/> : classe de base, descripteurs et propriétés.
	/// </summary>
	public partial class ScenarioActualisationCompteView : Lanlavik.Windows.Data.EntityViewBase<ScenarioActualisationCompte>
	{
		/// <summary>
		/// Static, so one descriptor serves every view of this type.
		/// </summary>
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ScenarioActualisationCompte, ScenarioActualisationCompteView> ScenarioActualisationCompteViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<ScenarioActualisationCompte, ScenarioActualisationCompteView>();
		
		/// <summary>
		/// The string given to the constructor names the entity member this descriptor stands for,
		/// here CompteDebut.
		/// </summary>
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioActualisationCompte, ScenarioActualisationCompteView, string> CompteDebutProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioActualisationCompte, ScenarioActualisationCompteView, string>("CompteDebut");
		
		public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioActualisationCompte, ScenarioActualisationCompteView, string> CompteFinProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<ScenarioActualisationCompte, ScenarioActualisationCompteView, string>("CompteFin");
		
		/// <summary>
		/// Compte début du scénario d'actualisation
		/// </summary>
		public string CompteDebut
		{
			get
			{
				return this.GetValue(CompteDebutProperty);
			}
			set
			{
				// Writes go through the descriptor, so no value is kept in a field of the view.
				this.SetValue(CompteDebutProperty, value);
			}
		}
		
		/// <summary>
		/// Compte fin du scénario d'actualisation
		/// </summary>
		public string CompteFin
		{
			get
			{
				return this.GetValue(CompteFinProperty);
			}
			set
			{
				this.SetValue(CompteFinProperty, value);
			}
		}
	}
}
