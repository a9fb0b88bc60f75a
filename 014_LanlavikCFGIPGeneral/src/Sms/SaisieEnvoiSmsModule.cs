/*
 * The send command validates the edited view, builds an EntiteSms whose recipients are the phone
 * numbers matching the selected recipient ids, checks that it has recipients and a message, sends
 * it through the provider given by the factory, and on success passes the entity to
 * CloseMessageEditFormAction. The handler calls that action without a null check, so it must be
 * set before the command runs. Each failing step stops the flow at its CheckBusinessResult call.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.SMS;
using Lanlavik.CFGIP.General.SMS.Internal;
using Lanlavik.CFGIP.General.Sms.Provider;
using Lanlavik.Data;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Input;

namespace Lanlavik.CFGIP.General.Sms
{
    /// <summary>
    /// Module d'édition d'un Sms.
    /// </summary>
    public class SaisieEnvoiSmsModule : UIItemModule<SaisieEnvoiSmsEntite, CFGIP.General.Sms.SaisieEnvoiSms.SaisieEnvoiSmsEntiteView>
    {
        #region Commandes

        /// <summary>
        /// Méthode appelée quand la commande "EnvoyerSmsCommand" est éxecutée
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private static void EnvoyerSmsCommandProperty_Executed(object sender, ViewCommandExecutedEventArgs<SaisieEnvoiSmsModule> e)
        {
            // On valide la vue principale
            if (e.EntityView.Validate(CultureInfo.CurrentCulture))
            {
                // Conversion only runs once the view's own validation has passed.
                EntiteSms entite = e.EntityView.ConvertitEntite(e.EntityView.CurrentItem);
                // Validation checks the converted entity, so ids with no matching number are
                // already dropped: two selected ids with no match give zero recipients and an
                // error.
                BusinessResult validation = ValideSms(entite);
                if (e.EntityView.CheckBusinessResult(validation))
                {
                    // The provider is fetched again from the factory on every send.
                    ISmsSender sender2 = SmsProviderFactory.GetSmsProvider;
                    // The form is closed only when sending succeeds; after a failure it stays open
                    // for another attempt.
                    if (e.EntityView.CheckBusinessResult(sender2.EnvoiSms(entite)))
                        e.EntityView.CloseMessageEditFormAction(entite);
                }
            }
        }

        /// <summary>
        /// Both checks always run, so an SMS with no recipients and an empty message reports two
        /// errors at once.
        /// </summary>
        private static BusinessResult ValideSms(EntiteSms sms)
        {
            BusinessResult response = new BusinessResult();
            if (sms.Destinataires.IsNullOrEmpty())
                response.AddError(BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Sms.SaisieEnvoiSmsForm.AucunDestinataire");
            if (string.IsNullOrEmpty(sms.Message))
                response.AddError(BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Sms.SaisieEnvoiSmsForm.AucunContenu");
            return response;
        }

        /// <summary>
        /// Recipient numbers keep the order of the view's ids, and a duplicated id yields a
        /// duplicated number.
        /// </summary>
        private EntiteSms ConvertitEntite(CFGIP.General.Sms.SaisieEnvoiSms.SaisieEnvoiSmsEntiteView view)
        {
            // On récupère les numéros de téléphone des destinataires sélectionnés.
            IEnumerable<DestinataireSmsLookupEntite> destinataires = this.InstanceFor(DestinataireSmsBusinessDataProvider.Description).DonneDestinataires();

            EntiteSms resultat = new EntiteSms();
            foreach (System.Guid id in view.Destinataires)
            {
                // Each id scans the provider's recipients and takes the first match.
                string numeroTelephone = destinataires.Where(d => d.Id.IsEqual(id)).Select(d => d.NumeroTelephone).FirstOrDefault();

                // Ids without a match are skipped silently.
                if (numeroTelephone != null)
                {
                    resultat.Destinataires.Add(numeroTelephone);
                }
            }

            // The message is copied unchanged; an empty one is rejected later by ValideSms.
            resultat.Message = view.Message;

            return resultat;
        }

        /// <summary>
        /// Action permettant de fermer le formulaire
        /// </summary>
        public Action<EntiteSms> CloseMessageEditFormAction { get; set; }

        #endregion

        #region Constructeurs

        /// <summary>
        /// Constructeur
        /// </summary>
        public SaisieEnvoiSmsModule()
            : base(UIModuleBaseOptions.NotNotifyEditing)
        {
        }

        #endregion

        #region Propriétés

        /// <summary>
        /// Accès à la commande EnvoyerSmsCommand
        /// </summary>
        public ViewCommand EnvoyerSmsCommand
        {
            get
            {
                // The command object is held under the static property registered below, which
                // ties it to the send handler.
                return GetValue<ViewCommand>(EnvoyerSmsCommandProperty);
            }
        }

        /// <summary>
        /// Description de la commande EnvoyerSmsCommand
        /// </summary>
        public static readonly ViewBase<ItemOfEntity<SaisieEnvoiSmsEntite>>.ViewCommandProperty<SaisieEnvoiSmsModule> EnvoyerSmsCommandProperty =
           new ViewBase<ItemOfEntity<SaisieEnvoiSmsEntite>>.ViewCommandProperty<SaisieEnvoiSmsModule>("EnvoyerSmsCommand", new EventHandler<ViewCommandExecutedEventArgs<SaisieEnvoiSmsModule>>(EnvoyerSmsCommandProperty_Executed));

        #endregion
    }
}
