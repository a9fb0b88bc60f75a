/*
 * Sends an e-mail message, either silently through the user's own messaging parameter or through
 * an edit window driven by a UIMessageManager. EnvoyerMail first stores the tiers ids and flags
 * from the EnvoiMailUI in instance fields. It pre-fills recipients from the tiers' e-mail
 * addresses when the message has none, and loads address-book receivers into the shared
 * MessageReceiverDataProvider cache before choosing the sending path. Manager_GetReceivers reads
 * the same fields later, when the window asks for recipients, and rebuilds the To, Cc and Bcc
 * lists from the address-book dialog. Derived classes can change the criteria, toolbar, BeforeSend
 * handling and the lookups of parameter ids and tiers e-mails through the virtual members.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.CFGIP.General.Parametres.Tiers.CarnetAdresses;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.Data.Messaging;
using Lanlavik.Messaging;
using Lanlavik.Progiciel.Messaging;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Messaging;

namespace Lanlavik.CFGIP.General.Parametres.Internet
{
    ///<summary>
    ///Module pour les actions liées à l'envoi Mail
    ///</summary>
    public class EnvoiMailModule : UICustomModule<Message>, IEnvoiMailModule
    {
        #region Champs

        /// <summary>
        /// Tiers ids set by EnvoyerMail and possibly replaced by RecupereCritereCarnetAdresse; they
        /// are handed to the address-book dialog in Manager_GetReceivers.
        /// </summary>
        private IEnumerable<Guid> _idsTiers;
        /// <summary>
        /// Only assigned when ConstruitCritereCarnetAdresse returns criteria with a non-null
        /// ListeInterlocuteur; otherwise it stays null and the dialog gets no interlocutor list.
        /// </summary>
        private IEnumerable<InterlocuteurCarnetAdresses> _listeInterlocuteurs;
        private bool _voirTousTiers;
        /// <summary>
        /// Only set from overridden criteria, so it keeps its default false unless
        /// ConstruitCritereCarnetAdresse returns a non-null value.
        /// </summary>
        private bool _voirClientCoche;
        /// <summary>
        /// Like _voirClientCoche, it stays Guid.Empty unless overridden criteria supply
        /// CollaborateurEntree.
        /// </summary>
        private Guid _collaborateurEntete;

        #endregion Champs

        #region Constructeurs

        /// <summary>
        /// Registers the three provider descriptions once for the type, before any instance
        /// resolves those providers through InstanceFor with the same descriptions.
        /// </summary>
        static EnvoiMailModule()
        {
            UIMessageManager.RegisterMessageReceiverDataProvider(MessageReceiverDataProvider.DefaultDescription);
            UIMessageManager.RegisterMessageModelDataProvider(MessageModelDataProvider.DefaultDescription);
            UIMessageManager.RegisterMessageSignatureDataProvider(MessageSignatureDataProvider.DefaultDescription);
        }

        #endregion Constructeurs

        #region Proprietes

        ///<summary>
        ///Obtient une fournisseur de données relative aux signatures disponibles
        ///</summary>
        ///<remarks>
        ///Cette propriété résout l'instance du services des signatures pour le module d'envoie de mail
        ///</remarks>
        private MessageSignatureDataProvider MessageSignatureDataProvider
        {
            // Resolved again on each access rather than kept in a field.
            get { return InstanceFor<MessageSignatureDataProvider>(MessageSignatureDataProvider.DefaultDescription); }
        }

        #endregion Proprietes

        #region Methodes

        ///<summary>
        /// Permet d'envoyer un mail
        ///</summary>
        public BusinessResult<Message> EnvoyerMail(EnvoiMailUI envoiMailUI,
                                                   SendMode sendMode = SendMode.MessagingAccount)
        {
            // The default message has an empty Sender and is replaced only by a non-null message
            // from the caller, so message is not null from here on.
            var message = new Message(new Sender());
            
            // These fields must be set before the window opens, because Manager_GetReceivers reads
            // them when the user opens the address book; RecupereCritereCarnetAdresse may still
            // overwrite them below.
            _idsTiers = envoiMailUI.IdTiers;
            _voirTousTiers = envoiMailUI.VoirTousTiers;

            if (envoiMailUI.Message != null)
            {
                message = envoiMailUI.Message;
            }

            var manager = new UIMessageManager();
            
            // Both handlers are attached to this local manager, which is then passed to whichever
            // sending path is chosen.
            manager.GetReceivers += Manager_GetReceivers;

            manager.BeforeSend += Manager_BeforeSend;

            // This runs before any AddReceiver call in this method, so the cache is invalidated
            // before this send's receivers are added.
            InstanceFor<MessageReceiverDataProvider>(MessageReceiverDataProvider.DefaultDescription).InvalideCache();

            // Automatic recipients are added only when tiers ids exist and the message has no To,
            // Cc or Bcc at all. For example, an empty message with three tiers ids goes through
            // AffecterDestinataires, while a caller message that already has one Cc is left as it
            // is.
            if (!_idsTiers.IsNullOrEmpty() && message != null && message.To.Count == 0 && message.CarbonCopy.Count == 0 && message.BlindCarbonCopy.Count == 0)
            {
                AffecterDestinataires(message, envoiMailUI.IdTiers.ToList());
            }

            // A null from the default virtual leaves the manager's own toolbar group unchanged.
            var toolBarActionCustom = ToolBarActionCustom();

            if (toolBarActionCustom != null)
            {
                manager.ToolBarGroupActionCustom = toolBarActionCustom;
            }

            var resultat = new BusinessResult<Message>();

            //Récupérer les destinataires
            var getReceiverResult = CFGIPCarnetAdressesHelper.ChargerDonnees(RecupereCritereCarnetAdresse(), this);

            resultat.Merge(getReceiverResult);

            // Each non-null address-book entry becomes a Receiver with its Id, its Email and
            // NomComplet as FirstName, and is added to the shared receiver cache; null entries are
            // skipped.
            if (getReceiverResult.IsSuccess && getReceiverResult.Value != null)
            {
                foreach (var receiverCarnetAdresse in getReceiverResult.Value)
                {
                    if (receiverCarnetAdresse != null)
                    {
                        var receiver = new Receiver
                        {
                            Id = receiverCarnetAdresse.Id,
                            EMail = receiverCarnetAdresse.Email,
                            FirstName = receiverCarnetAdresse.NomComplet
                        };
                        var addReceiverResult = InstanceFor<MessageReceiverDataProvider>(MessageReceiverDataProvider.DefaultDescription)
                            .AddReceiver(receiver);
                        
                        resultat.Merge(addReceiverResult);
                    }
                }
            }

            // Silent sending uses the single parameter of the user, while the visual path offers
            // every parameter available to the user in the edit window.
            if (envoiMailUI.EnvoiSilencieux)
            {
                resultat = EnvoyerMailSilencieux(message, manager);
            }
            else
            {
                resultat = EnvoyerMailAvecVisuel(message, manager, sendMode, envoiMailUI.EstReponseAMail,  
                                                 envoiMailUI.ReceiversSelectMode, envoiMailUI.LibelleDestinataire);
            }

            return resultat;
        }

        ///<summary>
        ///Récupère la configuration actuelle des paramètres pour la popup CarnetsADressé
        ///En prenant en priorité ceux issus du constructeur
        ///</summary>
        private CriteresListeCarnetAdresses RecupereCritereCarnetAdresse()
        {
            // A non-null result from the override takes priority and overwrites the instance
            // fields, so Manager_GetReceivers later shows the same criteria; a null result builds
            // the criteria from the current fields instead.
            var ctrlJourCaisse = ConstruitCritereCarnetAdresse();

            //Utiliser les paramètres du constructeur
            if (ctrlJourCaisse != null)
            {
                _idsTiers = ctrlJourCaisse.ListeTiers;
                _voirClientCoche = ctrlJourCaisse.VoirClients;
                _voirTousTiers = ctrlJourCaisse.VoirTiers;
                _collaborateurEntete = ctrlJourCaisse.CollaborateurEntree;
                // A null interlocutor list from the override keeps whatever list the field already
                // held.
                if (ctrlJourCaisse.ListeInterlocuteur != null)
                {
                    _listeInterlocuteurs = ctrlJourCaisse.ListeInterlocuteur;
                }
            }
            else //Remplir les paramètres à partir des champs
            {
                // A new list is created so that AddRange never alters the sequence held in
                // _idsTiers.
                ctrlJourCaisse = new CriteresListeCarnetAdresses
                {
                    ListeTiers = new List<Guid>(),
                    VoirClients = _voirClientCoche,
                    VoirTiers = _voirTousTiers,
                    CollaborateurEntree = _collaborateurEntete
                };
                if (_idsTiers != null)
                {
                    ctrlJourCaisse.ListeTiers.AddRange(_idsTiers);
                }
                if (_listeInterlocuteurs != null)
                {
                    ctrlJourCaisse.ListeInterlocuteur = new List<InterlocuteurCarnetAdresses>(_listeInterlocuteurs);
                }
            }
            // The returned criteria always reflect the field values in the fallback case, or the
            // override's object as-is otherwise.
            return ctrlJourCaisse;
        }

        /// <summary>
        /// Méthode destinées à remplacer les propriétés lors de l'appel du contrôle carnet d'adresse
        /// </summary>
        /// <returns>construit les propriétés du contrôle carnet d'adresse</returns>
        public virtual CriteresListeCarnetAdresses ConstruitCritereCarnetAdresse()
        {
            // Returns null by default so RecupereCritereCarnetAdresse falls back to the field
            // values; derived classes override it to impose their own criteria.
            return null;
        }

        ///<summary>
        /// Envoi du mail en mode silencieux
        ///</summary>
        private BusinessResult<Message> EnvoyerMailSilencieux(Message message, UIMessageManager manager)
        {
            var resultat = new BusinessResult<Message>();

            // Silent sending needs the user's single messaging parameter and sends directly
            // through MessageManager.SendMail, with no window.
            var parametrageMailUtilisateurResult = ObtenirParametrageMailUtilisateur();
            resultat.Merge(parametrageMailUtilisateurResult);

            if (parametrageMailUtilisateurResult.IsSuccess && parametrageMailUtilisateurResult.Value != null)
            {
                var sendMailResult = MessageManager.SendMail(message, parametrageMailUtilisateurResult.Value);
                resultat.Merge(sendMailResult);
                // Value is set to the message whatever SendMail returned, so success has to be
                // read from the result's status, not from Value.
                resultat.Value = message;
            }
            else
            {
                // Reached when the lookup failed or returned no parameter; the error carries a
                // resource key, not a text.
                resultat.AddError(BusinessErrorKindsCFGIP.ErreurParamMail, "CFGIP.General.Parametres.Internet.MailErreur.ParametrageMailManquant");
            }

            return resultat;
        }

        ///<summary>
        /// Envoi du mail en démarrant la fenêtre d'emmission du mail
        ///</summary>
        /// <param name="message">Le contenu du mail</param>
        /// <param name="manager">Le mail-Manager</param>
        /// <param name="sendMode">Le mode d'envoi</param>
        /// <param name="isMailReply">Est-ce une réponse à un mail ou non</param>
        /// <param name="receiversSelectMode">Mode d'affichage de l'envoi du mail, par défaut: affichage destinataire classqique</param>
        /// <param name="libelleDestinataire">Le libellé du destinataire passé en paramètre si nécessaire</param>
        private BusinessResult<Message> EnvoyerMailAvecVisuel(Message message, UIMessageManager manager, SendMode sendMode,
                                                              bool isMailReply, ReceiversSelectMode receiversSelectMode = ReceiversSelectMode.Standard, 
                                                              string libelleDestinataire=null)
        {
            var resultat = new BusinessResult<Message>();

            Guid parametrageMailDefaut;
            // The out value is the first available parameter id, or Guid.Empty when the service
            // call fails or returns nothing.
            var parametrageMailUtilisateurResult = ObtenirParametragesMailUtilisateurIds(out parametrageMailDefaut);

            resultat.Merge(parametrageMailUtilisateurResult);

            // At least one parameter id is required; an empty collection leads to the same
            // missing-parameter error as the silent path.
            if (parametrageMailUtilisateurResult.IsSuccess && parametrageMailUtilisateurResult.Value != null && parametrageMailUtilisateurResult.Value.Any())
            {
                var defaultSignature = false;

                // Only the existence of a default signature is passed on, as the DefaultSignature
                // flag of the edit context.
                var defaultSignatureMessage = MessageSignatureDataProvider.GetMessageSignatureDefault();
                resultat.Merge(defaultSignatureMessage);

                if (defaultSignatureMessage.Value != null)
                {
                    defaultSignature = true;
                }

                var contexteEdition = new MessageEditContext
                {
                    ReceiversSelectMode = receiversSelectMode,
                    ReceiversSelectModeMessage = libelleDestinataire,
                    SendMode = sendMode,
                    DefaultSignature = defaultSignature,
                    IsMailReply = isMailReply,
                    MessageParametersDefaultId = parametrageMailDefaut,
                };

                // Every available id is offered in the window, with the first one preselected
                // through MessageParametersDefaultId.
                foreach (var parametrageMailDisponible in parametrageMailUtilisateurResult.Value)
                {
                    contexteEdition.MessageParametersIds.Add(parametrageMailDisponible);
                }

                // On this path the method returns the result of the edit window.
                resultat = manager.EditMessage(message, contexteEdition);
            }
            else
            {
                resultat.AddError(BusinessErrorKindsCFGIP.ErreurParamMail, "CFGIP.General.Parametres.Internet.MailErreur.ParametrageMailManquant");
            }

            return resultat;
        }

        ///<summary>
        ///Permet d'obtenir une référence vers le paramêtrage de l'utilisateur.
        ///</summary>
        public BusinessResult<MessagingParameter> ObtenirParametrageMailUtilisateur()
        {
            var resultat = new BusinessResult<MessagingParameter>();

            var idParametrageMailUtilisateurResult = ObtenirParametrageMailUtilisateurId();

            resultat.Merge(idParametrageMailUtilisateurResult);

            // Only a successful, non-empty id is looked up; otherwise the result holds just the
            // merged messages of the id lookup, with no parameter.
            if (idParametrageMailUtilisateurResult.IsSuccess && !idParametrageMailUtilisateurResult.Value.IsNullOrEmpty())
            {
                resultat =
                    InstanceFor<MessagingParametersDataProvider>(MessagingParametersDataProvider.DefautDescription)
                        .GetMessagingParameter(idParametrageMailUtilisateurResult.Value);

                // Missing fields are completed only for a parameter with a real id; the object is
                // changed in place, so the returned Value already carries the defaults.
                if (resultat.IsSuccess && !resultat.Value.Id.IsNullOrEmpty())
                {
                    InitialiserParametresManquant(resultat.Value);
                }
            }

            return resultat;
        }

        ///<summary>
        ///Initialise les valeurs par défaut des paramètres manquants.
        ///</summary>
        private void InitialiserParametresManquant(MessagingParameter parametrageMailUtilisateur)
        {
            // An empty account name gets a display name from resources for MAPI or SMTP accounts;
            // any other account type keeps the empty name.
            if (parametrageMailUtilisateur.AccountName.IsNullOrEmpty())
            {
                if (parametrageMailUtilisateur.AccountType == AccountType.MAPI)
                {
                    parametrageMailUtilisateur.AccountName =
                        ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Internet.EnvoiMail.CompteMAPI");
                }
                if (parametrageMailUtilisateur.AccountType == AccountType.SMTP)
                {
                    parametrageMailUtilisateur.AccountName =
                        ApplicationResources.Instance.GetString("CFGIP.General.Parametres.Internet.EnvoiMail.CompteSMTP");
                }
            }

            // A MAPI parameter without a messaging client is completed by MailHelper, and the
            // outcome is passed to CheckBusinessResult rather than returned.
            if (parametrageMailUtilisateur.AccountType == AccountType.MAPI && parametrageMailUtilisateur.MessagingClient.IsNullOrEmpty())
            {
                var resultat = MailHelper.AjouterParamManquants(parametrageMailUtilisateur, this);
                CheckBusinessResult(resultat);
            }
        }

        ///<summary>
        ///Permet d'obtenir l'Id du paramétrage de l'utilisateur.
        ///</summary>
        public virtual BusinessResult<Guid> ObtenirParametrageMailUtilisateurId()
        {
            // Virtual so a derived module can obtain the user's parameter id another way.
            return ServiceProviderHelper<IParametresInternetService>.Instance.LireParametrageMailPourUtilisateur();
        }

        ///<summary>
        ///Permet d'obtenir l'Id du paramétrage de l'utilisateur.
        ///</summary>
        public virtual BusinessResult<Collection<Guid>> ObtenirParametragesMailUtilisateurIds(
            out Guid parametre)
        {
            // Value starts as an empty collection, so it is not null even when the service call
            // fails.
            var resultat = new BusinessResult<Collection<Guid>>
            {
                Value = new Collection<Guid>()
            };

            // The out value is set before the service call so it is defined on every path.
            parametre = Guid.Empty;

            var getParametrageResult = ServiceProviderHelper<IParametresInternetService>.Instance
                .LireParametragesMailPourUtilisateur();
            
            resultat.Merge(getParametrageResult);

            if (getParametrageResult.IsSuccess && getParametrageResult.Value != null)
            {
                foreach (var i in getParametrageResult.Value)
                {
                    resultat.Value.Add(i);
                }
                // The first id in service order becomes the default; FirstOrDefault gives
                // Guid.Empty when the list is empty.
                parametre = resultat.Value.FirstOrDefault();
            }

            return resultat;
        }

        ///<summary>
        ///Charger les adresses emails correpond aux ids des tiers des MessageReceiver
        ///</summary>
        /// <param name="idsTiers">liste d'id des tiers</param>
        public virtual BusinessResult<Dictionary<Guid, string>> ChargerAdresseEmailTiers(List<Guid> idsTiers)
        {
            // The result maps each tiers id to an e-mail address; virtual so a derived module can
            // load addresses differently.
            return ServiceProviderHelper<ITiersService>.Instance.LireListeEmailsTiers(idsTiers);
        }

        /// <summary>
        /// Préparer les destinataires pour le message mail
        /// </summary>
        /// <param name="message">Un message</param>
        /// <param name="idsTiers">liste des ids tiers pour l'affectation des destinataires pour l'envoi mail</param>
        public void AffecterDestinataires(Message message, List<Guid> idsTiers)
        {
            var listReceiver = new List<Receiver>();
            var emailsParTiers = ChargerAdresseEmailTiers(idsTiers);
            if (emailsParTiers.IsSuccess && emailsParTiers.Value != null)
            {
                foreach (var itemEmailParTiers in emailsParTiers.Value)
                {
                    // Tiers without an address are skipped; each kept tiers is cached as a
                    // receiver whose id is the tiers id.
                    if (!itemEmailParTiers.Value.IsNullOrEmpty())
                    {
                        var nouveauReceiver = new Receiver
                        {
                            Id = itemEmailParTiers.Key,
                            EMail = itemEmailParTiers.Value
                        };
                        InstanceFor<MessageReceiverDataProvider>(MessageReceiverDataProvider.DefaultDescription).AddReceiver(nouveauReceiver);
                        listReceiver.Add(nouveauReceiver);
                    }
                }
            }

            // A single receiver goes into To, while two or more all go into Bcc. For example,
            // three tiers of which two have an address give two Bcc receivers and an empty To.
            if (listReceiver.Count > 0)
            {
                if (listReceiver.Count == 1)
                {
                    //si le nombre de destinataire est égal à 1, on le place dans le to des envois mail
                    message.To.Add(listReceiver.FirstOrDefault());
                }
                else
                {
                    //sinon on ajoute tous les envois dans le cCi
                    foreach (var receiver in listReceiver)
                    {
                        message.BlindCarbonCopy.Add(receiver);
                    }
                }
            }
        }

        /// <summary>
        /// Manager d'event Message.Receivers
        /// Appelé à l'affichage pour récupérer les mail et les mettre dans la partie destinataire
        /// </summary>
        private void Manager_GetReceivers(Object sender, GetReceiversEventArgs e)
        {

            // The dialog parameters come from the instance fields set during EnvoyerMail and
            // RecupereCritereCarnetAdresse; copies are always shown.
            var saisieCarnetAdresses = new ParamsSaisieCarnetAdresses();
            saisieCarnetAdresses.VoirTousTiers = _voirTousTiers;
            saisieCarnetAdresses.CopieVisible = true;
            saisieCarnetAdresses.VoirClientCoche = _voirClientCoche;
            saisieCarnetAdresses.CollaborateurEntree = _collaborateurEntete;
            saisieCarnetAdresses.IdsTiers = new List<Guid>();
            // A null or empty tiers sequence leaves IdsTiers as an empty list rather than null.
            if (_idsTiers != null && _idsTiers.Count() > 0)
            {
                saisieCarnetAdresses.IdsTiers.AddRange(_idsTiers);
            }
            if (_listeInterlocuteurs != null && _listeInterlocuteurs.Count() > 0)
            {
                saisieCarnetAdresses.ListeInterlocuteur = new List<InterlocuteurCarnetAdresses>(_listeInterlocuteurs);
            }

            saisieCarnetAdresses.ConteneurCarnetAdresses = new ConteneurCarnetAdresses();
            saisieCarnetAdresses.ConteneurCarnetAdresses.Destinataire = new List<string>();

            // The current To, Cc and Bcc addresses are passed so the dialog opens with the
            // existing selection.
            foreach (Receiver receiver in e.To)
            {
                saisieCarnetAdresses.ConteneurCarnetAdresses.Destinataire.Add(receiver.EMail);
            }

            saisieCarnetAdresses.ConteneurCarnetAdresses.Cc = new List<string>();
            foreach (Receiver receiver in e.CarbonCopy)
            {
                saisieCarnetAdresses.ConteneurCarnetAdresses.Cc.Add(receiver.EMail);
            }

            saisieCarnetAdresses.ConteneurCarnetAdresses.Cci = new List<string>();
            foreach (Receiver receiver in e.BlindCarbonCopy)
            {
                saisieCarnetAdresses.ConteneurCarnetAdresses.Cci.Add(receiver.EMail);
            }

            ConteneurCarnetAdresses cca;

            // Recipients are replaced only when the dialog returns OK; any other result leaves the
            // message recipients unchanged.
            if (SaisieCarnetAdressesFormProxy.Instance.ShowModale(saisieCarnetAdresses, out cca) == DialogResult.OK)
            {
                //On nettoie les lignes des différents destinataires
                e.To.Clear();
                e.CarbonCopy.Clear();
                e.BlindCarbonCopy.Clear();

                // All three lists were cleared first, so a list the dialog returns null or empty
                // ends up empty.
                MessageReceiverDataProvider messageReceiverDataProvider = InstanceFor<MessageReceiverDataProvider>(MessageReceiverDataProvider.DefaultDescription);

                var boxtDestinataireMail = new BusinessResult();

                //On ajoute les receiver pour toutes les listes dans leur collections associées
                if (cca.Destinataire != null && cca.Destinataire.Count > 0)
                {
                    // Each address is cached as a new receiver and added to the matching list of
                    // the event arguments.
                    boxtDestinataireMail.Merge(AjouteDestinataireCacheEtMail(cca.Destinataire, messageReceiverDataProvider, e.To));
                }

                if (cca.Cc != null && cca.Cc.Count > 0)
                {
                    boxtDestinataireMail.Merge(AjouteDestinataireCacheEtMail(cca.Cc, messageReceiverDataProvider, e.CarbonCopy));
                }

                if (cca.Cci != null && cca.Cci.Count > 0)
                {
                    boxtDestinataireMail.Merge(AjouteDestinataireCacheEtMail(cca.Cci, messageReceiverDataProvider, e.BlindCarbonCopy));
                }

                // Messages from the three lists are combined and checked once, after every list
                // has been rebuilt.
                CheckBusinessResult(boxtDestinataireMail);
            }
        }

        /// <summary>
        /// Prend une liste d'email et l'ajoute aux destinaires' du mail, en la créant au préalable
        /// </summary>
        /// <param name="adresses">Liste des mails à ajouter</param>
        /// <param name="messageReceiverDataProvider">Liste des emails</param>
        /// <param name="destinataire">Liste de receivers auxquels on doit ajouter des receivers de la liste adresses</param>
        private BusinessResult AjouteDestinataireCacheEtMail(IList<string> adresses, MessageReceiverDataProvider messageReceiverDataProvider, Collection<MessageUserBase> destinataire)
        {
            var resultat = new BusinessResult();
            foreach (var adresse in adresses)
            {
                var envoiAjouteDestinataire = AjouteDestinataireDansCache(adresse, messageReceiverDataProvider);
                resultat.Merge(envoiAjouteDestinataire);
                // AjouteDestinataireDansCache always sets Value, so each address yields one
                // receiver even when caching reported an error.
                if (envoiAjouteDestinataire.IsSuccess && envoiAjouteDestinataire.Value != null)
                {
                    destinataire.Add(envoiAjouteDestinataire.Value);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Prend un email et l'ajoute aux destinaires' du mail, en la créant au préalable
        /// </summary>
        /// <param name="email">Un destinataire</param>
        /// <param name="messageReceiverDataProvider">Objet permettant d'accéder à un interlocuteur</param>        
        private BusinessResult<Receiver> AjouteDestinataireDansCache(string email, MessageReceiverDataProvider messageReceiverDataProvider)
        {
            var resultat = new BusinessResult<Receiver>();

            //On crée le receiver à partir de l'email
            var receiver = new Receiver { Id = Guid.NewGuid(), EMail = email };

            //Le peuple des Receivers du cache
            var ressource = messageReceiverDataProvider.AddReceiver(receiver);

            resultat.Merge(ressource);

            // When the cache reports a non-empty id, the receiver takes it in place of the freshly
            // generated Guid; otherwise it keeps the new Guid.
            if (ressource.IsSuccess && !ressource.Value.IsNullOrEmpty())
            {
                receiver.Id = ressource.Value;
            }

            // Value is set even when AddReceiver failed, so callers get a receiver for every
            // address.
            resultat.Value = receiver;

            return resultat;
        }

        /// <summary>
        /// Returns null by default, so EnvoyerMail leaves the manager's toolbar group unchanged.
        /// </summary>
        public virtual ToolBarGroupAction ToolBarActionCustom()
        {
            return null;
        }

        /// <summary>
        /// Empty by default; it is attached to the manager's BeforeSend event in EnvoyerMail, so an
        /// override runs on that event.
        /// </summary>
        protected virtual void Manager_BeforeSend(object sender, BeforeSendEventArgs e)
        {
        }

        #endregion Methodes
    }
}
