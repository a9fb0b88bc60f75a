using Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.SaisieTypeScenarioActualisationEtalon;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
	public class SaisieTypeScenarioActualisationEtalonModule : UIItemModule<ChoixTypeScenarioUI, ChoixTypeScenarioUIView>
	{
		#region on initialized

		/// <summary>
		///   Déclenchement de l'initialisation du module
		/// </summary>
		public SaisieTypeScenarioActualisationEtalonModule()
			: base()
		{
			// Each time the manager moves to the first item, a fresh choice is created with the
			// predefined scenario selected.
			Manager.FirstExecuted += this.Manager_FirstExecuted;
		}

		/// <summary>
		///   Déclenché au démarrage du module
		///   Cette méthode peut être redéfinie dans une classe dérivée pour
		///   effectuer des traitements applicatifs complémentaires lorsque le module est initialisé.
		/// </summary>
		public override void OnInitialized()
		{
			// The move to the first item has to come before BeginEdit, because it replaces
			// CurrentEntity with a new predefined choice.
			base.OnInitialized();
			// Demande de placement sur la 1ere entité
			Manager.MoveCurrentToFirst();
			// Initiation du 1er BeginEdit
			CurrentItem.BeginEdit();
		}

		#endregion

		private void Manager_FirstExecuted(object sender, ExecutedEventArgs e)
		{
			CurrentEntity = new ChoixTypeScenarioUI() { EstPredefini = true };
		}
	}
}
