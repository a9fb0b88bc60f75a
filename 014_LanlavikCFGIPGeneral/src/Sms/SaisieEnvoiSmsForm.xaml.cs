using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Windows;
using Lanlavik.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Input;
using Lanlavik.CFGIP.General.SMS;
using Lanlavik.CFGIP.General.Sms.Provider;
using Lanlavik.CFGIP.Common;

namespace Lanlavik.CFGIP.General.Sms
{
    /// <summary>
    /// Fenêtre de saisie d'un Sms.
    /// </summary>
    public partial class SaisieEnvoiSmsForm : UIForm
    {
        /// <summary>
        /// Module associé à la vue
        /// </summary>
        public SaisieEnvoiSmsModule Module
        {
            get
            {
                return (SaisieEnvoiSmsModule) InternalModule;
            }
        }

        #region Déclaration de variables

        /// <summary>
        /// Resultat de la saisie Sms.
        /// </summary>
        private EntiteSms _result = null;

        /// <summary>
        /// Fermée par le bouton d'envoi.
        /// </summary>
        private bool _closeBySendCommand;

        /// <summary>
        /// Variable qui permet de passer la fenêtre en mode "Open Back" pour des tests d'ouverture de fenêtre en TNR.
        /// </summary>
        private bool _testUiFormProxy = false;

        #endregion

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public SaisieEnvoiSmsForm()
                    : base()
        {
            // The module must exist before the close action is wired, so InitializeModule has to
            // follow InitializeComponent and precede the assignment.
            this.InitializeComponent();
            this.InitializeModule();
            this.Module.CloseMessageEditFormAction = CloseMessageEditForm;
        }

        /// <summary>
        /// Crée le module associé à la vue.
        /// </summary>
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<SaisieEnvoiSmsModule>();
        }

        /// <summary>
        /// Méthode qui permet de fermer l'assistant.
        /// </summary>
        private void CloseMessageEditForm(EntiteSms sms)
        {
            // The flag is set before the Ok command so OnClosing skips the cancel confirmation for
            // a send that succeeded.
            _result = sms;
            _closeBySendCommand = true;
            // Focus is taken first so the Ok command is routed from this window.
            this.Focus();
            UICommands.Ok.Execute(null, this);
        }

        /// <summary>
        /// Méthode permettant d'ouvrir l'écran d'édition des Sms pour les partenaires choisis.
        /// </summary>
        /// <param name="entiteSms"></param>
        /// <param name="destinatairesAutorises"></param>
        /// <returns></returns>
        public BusinessResult<EntiteSms> EditionSms(EntiteSms entiteSms, IList<string> destinatairesAutorises)
        {
            // On initialise le résultat
            BusinessResult<EntiteSms> editionResult = new BusinessResult<EntiteSms>();
            // A new entity is created on each call, so nothing typed in a previous edit carries
            // over.
            this.Module.CurrentEntity = new SaisieEnvoiSmsEntite();

            this.Module.CurrentEntity.Message = entiteSms.Message;
            // On initialise les destinataires du module ainsi que la liste des destinataires autorisés.
            this.Module.InstanceFor(DestinataireSmsBusinessDataProvider.Description).InitaliseCache(destinatairesAutorises.Select(d => new DestinataireSmsLookupEntite
            {
                Id = System.Guid.NewGuid(),
                NumeroTelephone = d
            }));

            // Every allowed number starts out selected; the user can only remove or add
            // recipients.
            this.Module.CurrentEntity.Destinataires = this.Module.InstanceFor(DestinataireSmsBusinessDataProvider.Description).DonneDestinataires().Select(d => d.Id).ToList();

            // Puis on charge la fenêtre
            if (ShowDialog() == DialogResult.OK)
            {
                // Value stays null unless the dialog ends with Ok, which callers read as
                // cancelled.
                editionResult.Value = _result;
            }

            return editionResult;
        }

        /// <summary>
        /// Gestion de la validation de la saisie Sms (Saisie abandonnée ou saisie confirmée).
        /// </summary>
        /// <param name="e"></param>
        public override void OnClosing(CancelEventArgs e)
        {
            //Pas de confirmation si EnvoyerSmsCommand est exéctée ou si la fenêtre est ouverte depuis le TNR
            if (_closeBySendCommand || ( _testUiFormProxy ))
            {
                // The flag is reset so a later close of the same window asks for confirmation
                // again.
                _closeBySendCommand = false;
                base.OnClosing(e);
                return;
            }
            if (DialogBox.ShowMessage(FrameworkResources.Instance.GetString("CFGIP.General.Sms.SaisieEnvoiSmsForm.CancelMessage"), MessageBoxButton.YesNo) == MessageBoxResult.Yes)
            {
                base.OnClosing(e);
                return;
            }
            // Any answer but Yes keeps the window open and the typed message kept.
            e.Cancel = true;
        }

        /// <summary>
        /// Méthode permettant à la fenêtre de satisfaire aux exigeances du form proxy opener.
        /// </summary>
        /// <returns></returns>
        [Lanlavik.ComponentModel.UIFormProxyOpenerInitializeMethod]
        public BusinessResult UIFormProxyOpenerTest()
        {
            // On initialise le résultat associé
            BusinessResult response = new BusinessResult();

            // On instancie la fenêtre de saisie en mode 'test d'ouverture de fenêtre'
            _testUiFormProxy = true;

            // Setting this flag makes closing skip the confirmation box.
            return response;
        }
    }
}
