/*
 * Drives the VAT declaration entry window. The form creates its SaisieDeclarationTVAModule, and if
 * the module manager's default load succeeds it wires up grid double-clicks, first-load setup and
 * tracking of the current form. If that load fails, the form closes itself once loaded. On first
 * load the module checks the VAT code parameter and creates a declaration if none exists, and the
 * list is reloaded whenever the form becomes current again. Activation processes received
 * messages, and closing removes the notification.
 */
using System;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows.Lookups.Internal;
using Lanlavik.Windows.Lookups.Internal.Containers;
using Lanlavik.Progiciel.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.Common.Controls;
using Lanlavik.Compta.Common;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs;
using Lanlavik.Rights;
using Lanlavik.Compta.Common.Transverses;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.UIControls;


namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    /// <summary>
    /// Interaction logic for SaisieDeclarationTVAForm.xaml
    /// </summary>
    public partial class SaisieDeclarationTVAForm : UIForm
    {
        #region Constructeurs
        /// <summary>
        /// Must run after InitializeComponent and before anything reads Module, because the Module
        /// getter only casts the stored InternalModule.
        /// </summary>
        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<SaisieDeclarationTVAModule>();
        }

        /// <summary>
        /// Module associé au contrôle
        /// </summary>
        public SaisieDeclarationTVAModule Module
        {
            get
            {
                return (SaisieDeclarationTVAModule)this.InternalModule;
            }
            set
            {
                this.InternalModule = value;
            }
        }

        public SaisieDeclarationTVAForm()
        {
            this.InitializeComponent();
            this.InitializeModule();

            // When the default load fails, none of the Loaded, Closing or grid handlers below are
            // attached, and the form simply closes as soon as it is loaded.
            if (this.Module.Manager.LoadExecutedDefault(this))
            {               
                xDeclarationTVADataGrid.MouseDoubleClick += new System.Windows.Input.MouseButtonEventHandler(xDeclarationTVADataGrid_MouseDoubleClick);
                Loaded += new RoutedEventHandler(SaisieDeclarationTVAForm_Loaded);
                Closing += new System.ComponentModel.CancelEventHandler(SaisieDeclarationTVAForm_Closing);                
            }
            else
            {
                Loaded += delegate(object sender, RoutedEventArgs e) { this.Close(); };                
            }

            // These are attached in both branches, so activation and closed handling also run for
            // a form that closes right after loading.
            this.Activated += new EventHandler(SaisieDeclarationTVAForm_Activated);
            this.Closed += new EventHandler(SaisieDeclarationTVAForm_Closed);

            // Provider mode uses the TVA_Url help key and gives no right on the big help. Every
            // other mode uses TVA_Url_Indiv, grants Update on the big help and points both help
            // controls at the same address.
            if (ApplicationHelper.ModeFonctionnement == ModeFonctionnementApplication.Prestataire)
            {
                xAideEnLigne.Url = AideEnLigneRules.ConstruireAdresseVersionnee("TVA_Url");
                Module.AideEnLigneBigIndivRightType = RightType.None;
            }
            else
            {
                xAideEnLigne.Url = AideEnLigneRules.ConstruireAdresseVersionnee("TVA_Url_Indiv");
                Module.AideEnLigneBigIndivRightType = RightType.Update;
                xAideEnLigneBigIndiv.Url = xAideEnLigne.Url;
            }
        }
        #endregion

        /// <summary>
        /// Set after the first Loaded has run, so the checks, the default declaration and the
        /// CurrentFormChanged subscription happen only once even if Loaded fires again. It is never
        /// reset.
        /// </summary>
        bool currentFormChangedHandled = false;

        void SaisieDeclarationTVAForm_Loaded(object sender, RoutedEventArgs e)
        {
            if (!currentFormChangedHandled)
            {
                Module.VerifierParametreCodeTva();
                Module.NouvelleDeclarationSiAucune();
                
                UIManager.Instance.CurrentFormChanged +=new EventHandler<ValueChangedEventArgs>(Instance_CurrentFormChanged);
                currentFormChangedHandled = true;
            }
        }        

        private void Instance_CurrentFormChanged(object sender, ValueChangedEventArgs e)
        {
            // Reloads only when this form becomes current after an ordinary window. Coming back
            // from a message box, a lookup host, a SaisieAcompteTVAForm or an exception message
            // leaves the list as it is, so dismissing a MessageForm does not reload it.
            if (e.NewValue == this && !(e.OldValue is MessageForm) && 
                !(e.OldValue is IUILookupHost) && !(e.OldValue is SaisieAcompteTVAForm) &&
                !(e.OldValue is ExceptionMessageForm))
            {
                Module.ChargerListeDeclaration();
            }
        }

        void SaisieDeclarationTVAForm_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (currentFormChangedHandled)
            {
                // A new delegate with the same target and method equals the one added in Loaded,
                // so this removes that subscription and the UIManager instance no longer holds a
                // reference to this form.
                UIManager.Instance.CurrentFormChanged -= new EventHandler<ValueChangedEventArgs>(Instance_CurrentFormChanged);
            }

        }        

        private void xDeclarationTVADataGrid_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            // CanExecute is checked first, so a double-click does nothing while the module
            // disables the command.
            if (Module.AccederDeclarationCommand.CanExecute(this))
            {
                Module.AccederDeclarationCommand.Execute(this);
            }
        }

        private void xAcompteTVADataGrid_MouseDoubleClick(object sender, System.Windows.Input.MouseButtonEventArgs e)
        {
            if (this.Module.AccederAcompteCommand.CanExecute(this))
            {
                this.Module.AccederAcompteCommand.Execute(this);
            }
        }

        void SaisieDeclarationTVAForm_Activated(object sender, EventArgs e)
        {
            // Runs on every activation, not only the first.
            Module.TraiterMessagesRecus();
        }

        void SaisieDeclarationTVAForm_Closed(object sender, EventArgs e)
        {
            Module.NotificationManager.RetirerNotification();
        }
    }
}
