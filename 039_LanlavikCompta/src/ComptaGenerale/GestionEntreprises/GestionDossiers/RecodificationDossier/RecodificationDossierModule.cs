using System.Diagnostics.CodeAnalysis;
using Lanlavik.ComponentModel;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.RecodificationDossier.RecodificationDossier;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.ServiceModel;
using UIContext = Lanlavik.Compta.Common.EntreeComptaUIContext;
using IDossierService = Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.IDossierService;

#pragma warning disable CA2214

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.RecodificationDossier
{
	/// <summary>Module de Recodification du Dossier</summary>
	public class RecodificationDossierModule : UIItemModule<RecodificationDossierUI, RecodificationDossierUIView>
	{
		/// <summary>Constructeur par défaut </summary>
		public RecodificationDossierModule()
		{
			// Subscribed once in the constructor; saving runs the recoding instead of a plain
			// persist.
			Manager.SaveExecuted += Manager_SaveExecuted;
		}
		///<inheritdoc/>
		public override void OnInitialized()
		{
			base.OnInitialized();

			// Adds a new item first so that CurrentItem exists before the current code is copied
			// into it.
			Manager.Add();

			//Je récupère le code du dossier actuel
			CurrentItem.CodeDossierActuel = UIContext.DefaultContext.CodeDossier;
		}

		private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
		{
			// Old and new codes are both taken from the edited entity; the new code was checked
			// for emptiness and uniqueness by the view's validation.
			var retour = ServiceProviderHelper<IDossierService>.Instance.RecodifierDossier(CurrentEntity.CodeDossierActuel, CurrentEntity.NouveauCodeDossier);
			e.Success = CheckBusinessResult(retour);

			// Reconnection uses the file identifier, which the recoding does not change, so the
			// open session reloads under the new code.
			if (e.Success)
			{
				// Quand le code de dossier change, je me reconnecte au dossier pour recharger le dossier avec le nouveau code.
				CheckBusinessResult(ChoixEntreeDossierHelper.OuvrirDossier(UIContext.DefaultContext.DossierId, TypeEntreeDossier.Reconnectee));
			}            
		}
	}
}
