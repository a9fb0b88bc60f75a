/*
 * Builds its module through UIModuleFactory right after InitializeComponent and exposes it, typed,
 * through Module. Received messages are handled each time the window is activated, and the
 * module's notification is removed when the window closes. The proxy-opener entry point only sets
 * the module's TestUiFormProxy flag and returns a new BusinessResult.
 */
using System;
using Lanlavik.Windows.Data.Internal;

using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Controls;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using Lanlavik.ExternalContracts;
using Lanlavik.Compta.Common.Contextes;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.DuplicationEcritures
{
    public partial class DuplicationEcritureForm : ContexteFormBase
    {
        private void InitializeModule()
        {
            this.InternalModule = UIModuleFactory.CreateModule<DuplicationEcritureModule>();
        }

        public DuplicationEcritureModule Module
        {
            // Returns null if InternalModule is null, and throws InvalidCastException if it holds
            // a module of any other type.
            get { return (DuplicationEcritureModule)this.InternalModule; }
        }
        
        #region Constructors

        public DuplicationEcritureForm()
        {
            this.InitializeComponent();
            // This must run before Activated or Closed can fire, because both handlers read Module
            // and would otherwise get null.
            this.InitializeModule();
            
            this.Activated += new EventHandler(DuplicationEcritureForm_Activated);
            this.Closed += new EventHandler(DuplicationEcritureForm_Closed);

        }

        #endregion

        #region EventHandler



        void DuplicationEcritureForm_Closed(object sender, EventArgs e)
        {
            Module.NotificationManager.RetirerNotification();
        }

        void DuplicationEcritureForm_Activated(object sender, EventArgs e)
        {
            Module.TraiterMessagesRecus();
        }

        #endregion

        #region UIFormProxyOpener

        /// <summary>
        /// Appel de la méthode celle qui va faire un UiComposant passe à true et dit qu'on est sur de l'utilisation dans le cadre de l'UiFormProxyOpener
        /// </summary>
        [UIFormProxyOpenerInitializeMethodAttribute()]
        public BusinessResult UIFormProxyOpenerTest()
        {
            BusinessResult retour = new BusinessResult();

            this.Module.TestUiFormProxy = true;
            return retour;
        }

        #endregion
    }
}
