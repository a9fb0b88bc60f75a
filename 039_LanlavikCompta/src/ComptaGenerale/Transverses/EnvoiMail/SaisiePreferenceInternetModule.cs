/*
 * Backs the mail settings form for the current dossier. On initialization it reads the stored
 * MessagingParameter, keeps it in ParametreEnvoiMail and makes its converted
 * EntiteParametreEnvoiMail the current item. The wizard command edits ParametreEnvoiMail and
 * copies the result into the current item. Each save converts the item's updating entity back and
 * stores it under the same dossier id.
 */
namespace Lanlavik.Compta.ComptaGenerale.Transverses.EnvoiMail
{
	using Lanlavik.Compta.Common;
	using Lanlavik.Compta.ComptaGenerale.Transverses.EnvoiMail.SaisiePreferenceInternet;
	using Lanlavik.Data.Messaging;
	using Lanlavik.Windows.Data;
	using Lanlavik.Windows.Data.Internal;
	using Lanlavik.Windows.Data.PropertyDescription;
	using Lanlavik.Windows.Input;
	using Lanlavik.Windows.Messaging;

	/// <summary>
	/// Module pour le formulaire de saisie des paramètres de l'envoi des mails
	/// </summary>
	public class SaisiePreferenceInternetModule : UIItemModule<EntiteParametreEnvoiMail, EntiteParametreEnvoiMailView>
	{
		/// <summary>
		/// RoutedCommand qui va ouvrir l'assistant de paramétrage du mail
		/// </summary>
		public static readonly ViewBase<ItemOfEntity<EntiteParametreEnvoiMail>>.ViewCommandProperty<SaisiePreferenceInternetModule> OuvrirAssistantParametrageCommandProperty = new ViewBase<ItemOfEntity<EntiteParametreEnvoiMail>>.ViewCommandProperty<SaisiePreferenceInternetModule>("OuvrirAssistantParametrageCommand", OuvrirAssistantParametrageCommandProperty_Execute);
		
		/// <summary>
		/// Instancie une nouvelle instance de la classe <see cref="SaisiePreferenceInternetModule"/>.
		/// </summary>
		public SaisiePreferenceInternetModule()
		{
			// Subscribed in the constructor so the persistence step runs every time the manager's
			// save executes.
			this.Manager.SaveExecuted += Manager_SaveExecuted;
		}

		private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
		{
			// Persists the current item's UpdatingEntity after converting it back;
			// ParametreEnvoiMail itself is not what gets saved here.
			var paramEnvoiMailEntity = ParametrageMailHelper.ConvertirEntiteParametreEnvoiMail(this.CurrentItem.UpdatingEntity, this);
			CheckBusinessResult(this.InstanceFor<ParametreEnvoiMailDataProvider>().AjouterModifierParamEnvoiMail(paramEnvoiMailEntity, EntreeComptaUIContext.DefaultContext.DossierId));
		}

		public override void OnInitialized()
		{
			base.OnInitialized();
			var isPasParametreMessagerieVide = this.InstanceFor<ParametreEnvoiMailDataProvider>().LireParametreEnvoiMail(EntreeComptaUIContext.DefaultContext.DossierId);
			// ParametreEnvoiMail is replaced only when the read succeeds and returns a value.
			if (this.CheckBusinessResult(isPasParametreMessagerieVide) && isPasParametreMessagerieVide.Value != null)
			{
				this.ParametreEnvoiMail = isPasParametreMessagerieVide.Value;
			}
			if (this.ParametreEnvoiMail != null)
			{
				this.Manager.MoveCurrentTo(ParametrageMailHelper.ConvertirMessagingParameter(this.ParametreEnvoiMail, this));
			}
			else
			{
				// With nothing read, a blank MessagingParameter is stored so the wizard command
				// receives a non-null object, and the current item is left unchanged.
				this.ParametreEnvoiMail = new MessagingParameter();
			}
		}

		/// <summary>
		/// Paramètre d'envoi de mail
		/// </summary>
		public MessagingParameter ParametreEnvoiMail
		{
			get;
			set;
		}

		/// <summary>
		/// Permet d'ouvrir l'asistant de paramétrage et d'envoi de mail
		/// </summary>
		public ViewCommand OuvrirAssistantParametrageCommand => this.GetValue(OuvrirAssistantParametrageCommandProperty);

		private static void OuvrirAssistantParametrageCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SaisiePreferenceInternetModule> e)
		{
			MessagingConfigurationWizardForm configurationForm = new MessagingConfigurationWizardForm();
			var newParamEnvoiMail = configurationForm.ShowDialog(e.EntityView.ParametreEnvoiMail);
			// A null result leaves both ParametreEnvoiMail and the current item unchanged.
			// Otherwise the new parameter is converted and its values are pushed into the current
			// item, which a later save then persists.
			if (newParamEnvoiMail != null)
			{
				e.EntityView.ParametreEnvoiMail = newParamEnvoiMail;
				e.EntityView.CurrentItem.SetValues(ParametrageMailHelper.ConvertirMessagingParameter(e.EntityView.ParametreEnvoiMail, e.EntityView), false);
			}
		}
	}
}
