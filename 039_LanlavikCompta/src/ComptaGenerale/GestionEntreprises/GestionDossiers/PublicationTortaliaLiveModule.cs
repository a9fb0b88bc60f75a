/*
 * Publishes the current dossier to the Tortalia Live platform from a one-field form. When the form
 * is initialised, a new item is added and an introductory message is chosen by operating mode. The
 * shared view fills the email with the company's address and requires a well-formed email. Saving
 * starts the workflow: the dossier is uploaded through a sending pilot, a mail carrying the
 * returned token goes to the entered address, and a summary dialog offers to copy the token. A
 * static weak reference keeps only the most recently built module subscribed to the shared view's
 * events.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;
using Lanlavik.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.PublicationTortaliaLive;
using Lanlavik.CFGIP.General.Parametres.Internet;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Mails;
using Lanlavik.ServiceModel;
using Clipboard = System.Windows.Clipboard;
using DataFormats = System.Windows.DataFormats;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
	/// <summary>
	/// Module publishing the current dossier to the Tortalia Live platform.
	/// </summary>
	public class PublicationTortaliaLiveModule : UIItemModule<PublicationTortaliaLiveUI, PublicationTortaliaLiveUIView>
	{
        #region Properties management
        /// <summary>
        /// Message property descriptor.
        /// </summary>
        public static readonly ViewValueProperty<PublicationTortaliaLiveModule, string> MessageProperty = new ViewValueProperty<PublicationTortaliaLiveModule, string>("Message");
        /// <summary>
        /// Provides access to the value of the Message property.
        /// </summary>
        public string Message
        {
            get { return GetValue(MessageProperty); }
            set { SetValue(MessageProperty, value); }
        }
        #endregion

		#region Construction
		/// <summary>
		/// Module whose handlers are currently attached to the shared view instance.
		/// </summary>
		private static WeakReference<PublicationTortaliaLiveModule> _moduleAbonne;

		/// <summary>
		/// Public constructor.
		/// Subscribes to the view and manager events.
		/// </summary>
		public PublicationTortaliaLiveModule()
		{
            // These handlers are attached to the shared view instance rather than to this module,
            // so the previous module's subscriptions are removed before this module adds its own.
            // The reference is weak, so a closed form's module is not kept alive by it.
            if (_moduleAbonne != null && _moduleAbonne.TryGetTarget(out PublicationTortaliaLiveModule modulePrecedent))
            {
                PublicationTortaliaLiveUIView.PublicationTortaliaLiveUIViewInstance.SetDefaultValues -= modulePrecedent.PublicationTortaliaLiveUIViewInstance_SetDefaultValues;
                PublicationTortaliaLiveUIView.PublicationTortaliaLiveUIViewInstance.Validating -= modulePrecedent.PublicationTortaliaLiveUIViewInstance_validating;
            }
            _moduleAbonne = new WeakReference<PublicationTortaliaLiveModule>(this);
            PublicationTortaliaLiveUIView.PublicationTortaliaLiveUIViewInstance.SetDefaultValues += PublicationTortaliaLiveUIViewInstance_SetDefaultValues;
            PublicationTortaliaLiveUIView.PublicationTortaliaLiveUIViewInstance.Validating += PublicationTortaliaLiveUIViewInstance_validating;
            // SaveExecuted belongs to this module's own Manager, so unlike the view events it is
            // not detached from a previous module.
            this.Manager.SaveExecuted += Manager_SaveExecuted;
		}
		#endregion

        /// <summary>
        /// Default email is the contact email of the current dossier's company; the user may
        /// overwrite it before saving.
        /// </summary>
        private void PublicationTortaliaLiveUIViewInstance_SetDefaultValues(object sender, EntityInstancePropertySetDefaultValuesEventArgs<PublicationTortaliaLiveUI, PublicationTortaliaLiveUIView> e)
        {
            e.EntityView.Email = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).Entreprise.Coordonnees.Email;
        }

        /// <summary>
        /// Mail and summary run only if the upload succeeds. Any exception from reading the account
        /// name or sending the mail becomes an unexpected-error warning. The finally block shows
        /// the summary in every case, so the token is still displayed when the mail failed.
        /// </summary>
        private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
        {
            BusinessResult<ResultatPublicationTortaliaLive> result = EnvoyerFichierVersPlateforme();
            if (CheckBusinessResult(result))
            {
                try
                {
                    // Stored on the publication result so the mail service receives it and the
                    // summary can reuse it as the signature.
                    result.Value.NomCompteParent = GetNomCompteParent();
                    CheckBusinessResult(EnvoyerMail(result.Value));
                }
                catch (Exception)
                {
                    result.AddWarning(COBusinessErrorKinds.ErreurInattendue,
                                           ApplicationResources.Instance.GetString("//ComptaGenerale.Common.Messages.EnvoiMailEchoue"));
                    CheckBusinessResult(result);
                }
                finally
                {
                    AfficherMessageRecapitulatif(result.Value);
                }
            }
        }

        /// <summary>
        /// The Yes button is the "copy token" choice and No is "close", which is the default
        /// button. The token reaches the clipboard only when the dialog returns Yes.
        /// </summary>
        private void AfficherMessageRecapitulatif(ResultatPublicationTortaliaLive resultatPublicationTortaliaLive)
        {
            string messageRecapitulatif = ConstuireMessageRecapitulatif(resultatPublicationTortaliaLive);

            List<DialogButtonDescription> listeBoutons = ConstruireListeBouton();

            var resultatDialog = DialogBox.ShowMessage(messageRecapitulatif, listeBoutons, DialogResult.Yes);
            if (resultatDialog == DialogResult.Yes)
            {
                Clipboard.SetData(DataFormats.Text, resultatPublicationTortaliaLive.Token);
            }
        }

        private static List<DialogButtonDescription> ConstruireListeBouton()
        {
            return new List<DialogButtonDescription>()
                {
                    new DialogButtonDescription { Button = DialogHostFlags.Yes, Content = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.GestionEntreprises.GestionDossiers.PublicationTortaliaLiveForm.ContentBoutonCopierToken", CultureInfo.CurrentUICulture), WindowDialogResult = true, IsDefault = false },
                    new DialogButtonDescription { Button = DialogHostFlags.No, Content = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.GestionEntreprises.GestionDossiers.PublicationTortaliaLiveForm.ContentBoutonFermer", CultureInfo.CurrentUICulture), WindowDialogResult = true, IsDefault = true }
                };
        }

        /// <summary>
        /// The text is the post-send intro, the entered email, a blank line, then the mail body
        /// template. The template is filled in the current UI culture with argument 0 as the token,
        /// 1 as the expiry as a short date, 2 as the dossier code and 3 as the SIREN.
        /// </summary>
        private string ConstuireMessageRecapitulatif(ResultatPublicationTortaliaLive resultatPublicationTortaliaLive)
        {
            StringBuilder messageRecapitulatif = new StringBuilder();
            string corpsMail = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH.EnvoiEmailInitDossierFah.CorpsMailPublication", CultureInfo.CurrentUICulture);
            // The signature is appended to the template before string.Format fills it, so it ends
            // up after the formatted body.
            corpsMail = AjoutSignatureMail(corpsMail, resultatPublicationTortaliaLive.NomCompteParent);

            messageRecapitulatif.Append(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.GestionEntreprises.GestionDossiers.PublicationTortaliaLiveForm.MessagePostEnvoisMail", CultureInfo.CurrentUICulture));
            messageRecapitulatif.Append(CurrentItem.Email);
            messageRecapitulatif.Append("\n\n");
            messageRecapitulatif.Append(string.Format(CultureInfo.CurrentUICulture, corpsMail, resultatPublicationTortaliaLive.Token, resultatPublicationTortaliaLive.DatePeremption.ToShortDateString(), resultatPublicationTortaliaLive.CodeDossier, resultatPublicationTortaliaLive.Siren));
            return messageRecapitulatif.ToString();
        }

        /// <summary>
        /// Adds the account name on a new line only when it is non-empty and the mode is not
        /// Individuel. For example, corps "X" with name "N" in Prestataire mode gives "X", NewLine,
        /// "N". An empty name returns corps unchanged.
        /// </summary>
        private static string AjoutSignatureMail(string corps, string nomCompteParent)
        {
            if (!string.IsNullOrEmpty(nomCompteParent) && ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.Individuel)
            {
                corps += Environment.NewLine + nomCompteParent;
            }
            return corps;
        }

        /// <summary>
        /// Returns the account name from the mail notification settings. It returns an empty string
        /// when the provider gives null or a result that fails the check, and in that case no
        /// signature is added.
        /// </summary>
        private string GetNomCompteParent()
        {
            string nomCompteParent = string.Empty;

            var result = new FournisseurParametrageNotificationMail().FournirParametrage();
            if (result != null && CheckBusinessResult(result))
            {
                nomCompteParent = result.Value.ParametrageOutils.AccountName;
            }

            return nomCompteParent;
        }

        private BusinessResult EnvoyerMail(ResultatPublicationTortaliaLive resultatPublication)
        {
           // The recipient list holds just the address typed on the form.
           return ServiceProviderHelper<IEnvoyeurMailPublicationTortaLiaService>.Instance.EnvoyerMail(resultatPublication, new List<string>() { this.CurrentItem.Email });
        }

        /// <summary>
        /// The pilot-creation result is merged first. The upload runs only if that result is a
        /// success and a pilot was returned. Value is assigned only when the merged result is still
        /// a success, so the caller's CheckBusinessResult ends the save workflow on any failure.
        /// </summary>
        private BusinessResult<ResultatPublicationTortaliaLive> EnvoyerFichierVersPlateforme()
        {
            var resultatPublication = new BusinessResult<ResultatPublicationTortaliaLive>();

            Wait wait = new Wait();
            try
            {
                wait.Start(WaitDialogMode.Animate);
                wait.Status = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.GestionEntreprises.GestionDossiers.PublicationTortaliaLiveForm.BarProgression", CultureInfo.CurrentUICulture);
                var pilote = FabriquePiloteEchangePlateformeTortaliaLiveClient.FabriquerPiloteEnvoi(EntreeComptaUIContext.DefaultContext.IdDomaine, EntreeComptaUIContext.DefaultContext.UtilisateurId);
                resultatPublication.Merge(pilote);
                if (resultatPublication.IsSuccess && pilote.Value != null)
                {
                    // Upload uses the domain from the default context and both the id and the code
                    // of the current dossier.
                    BusinessResult<ResultatPublicationTortaliaLive> resultatPublicationTortaliaLive = pilote.Value.Envoyer(EntreeComptaUIContext.DefaultContext.IdDomaine, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Id, InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).DossierCourant.Code);
                    resultatPublication.Merge(resultatPublicationTortaliaLive);

                    if (resultatPublication.IsSuccess)
                    {
                        resultatPublication.Value = resultatPublicationTortaliaLive.Value;
                    }
                }
            }
            finally
            {
                // Stopping here closes the wait dialog even when pilot creation or the upload
                // throws; the exception still reaches the caller.
                wait.Stop();
            }
            return resultatPublication;
        }

        /// <summary>
        /// An empty email gives a required-data error. Otherwise BusinessHelper.CheckEmail checks
        /// the format and its result is merged. Errors are reported through the entity view, which
        /// blocks the save.
        /// </summary>
        private void PublicationTortaliaLiveUIViewInstance_validating(object sender, EntityInstancePropertyValidatingEventArgs<PublicationTortaliaLiveUI, PublicationTortaliaLiveUIView> e)
        {
            BusinessResult businessResult = new BusinessResult();

            if (CurrentItem.Email.IsNullOrEmpty())
            {
                businessResult.AddError(BusinessErrorKindsCompta.Common.DonneeObligatoire, "ComptaGenerale.GestionEntreprises.GestionDossiers.PublicationTortaliaLiveForm.EmailObligatoire");
            }
            else
            {
                BusinessResult verifEmailConformeResult;
                Data.BusinessHelper.CheckEmail(CurrentItem.Email, out verifEmailConformeResult);
                businessResult.Merge(verifEmailConformeResult);
            }

            e.EntityView.CheckBusinessResult(businessResult);
        }

        /// <summary>
        /// The form always edits a freshly added item; the introductory message is set afterwards
        /// from the operating mode.
        /// </summary>
        public override void OnInitialized()
        {
            base.OnInitialized();
            Manager.Add();
            ValoriserMessage();
        }

        private void ValoriserMessage()
        {
            // Only Prestataire mode gets MessagePrest; every other mode, Individuel included, gets
            // MessageIndiv.
            if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Prestataire)
            {
                Message = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.GestionEntreprises.GestionDossiers.PublicationTortaliaLiveForm.MessagePrest", CultureInfo.CurrentUICulture);
            }
            else
            {
                Message = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.GestionEntreprises.GestionDossiers.PublicationTortaliaLiveForm.MessageIndiv", CultureInfo.CurrentUICulture);
            }
        }
	}
}
