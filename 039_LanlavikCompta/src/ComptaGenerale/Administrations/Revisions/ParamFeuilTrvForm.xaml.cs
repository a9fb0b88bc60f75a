using System.Windows;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Input;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    public partial class ParamFeuilTrvForm : UIForm
    {
        private void InitializeModule()
        {
            // Module creation goes through the factory and is stored in InternalModule, which the
            // Module property reads back.
            InternalModule = UIModuleFactory.CreateModule<ParamFeuilTrvModule>();
        }

        /// <summary>
        /// The View/Model instance.
        /// </summary>
        public ParamFeuilTrvModule Module
        {
            // The cast throws if InternalModule was set to another module type.
            get { return (ParamFeuilTrvModule) InternalModule; }
            set { InternalModule = value; }
        }

        public ParamFeuilTrvForm()
        {
            InitializeComponent();
            InitializeModule();
            
            // Met le focus sur la grille associée à la liste, sinon le DisplayDataControl reste avec le focus
            UIFocusManager.SetFocus(xGrilleFeuilTrv);

            // Handlers are attached only after InitializeModule, because Module is null until
            // then.
            SizeChanged += ParamFeuilTrvForm_SizeChanged;
            Module.OnAppliquerAffichageParDefautEvent += Module_OnAppliquerAffichageParDefautEvent;
            // The view is connected before the default version sort is set, so the sort applies to
            // a module already linked to this form.
            Module.BrancherVueModule(this);
            Module.DefinirTriVersionsParDefaut();
        }

        public override bool IsScrollableDefault
        {
            get { return false; }
        }

        #region Méthodes influant sur le format des formulaires
        /// <summary>Méthode permettant de gérer l'événement SizeChanged du formulaire.</summary>
        /// <param name="sender">Paramètre par défaut de l'événement.</param>
        /// <param name="e">Paramètre par défaut de l'événement.</param>
        private void ParamFeuilTrvForm_SizeChanged(object sender, SizeChangedEventArgs e)
        {
            // The form scrolls when it is under 401 px high or under 761 px wide; for example, 800
            // × 400 scrolls and 800 × 401 does not.
            IsScrollable = (e.NewSize.Height < 401) || (e.NewSize.Width < 761);
        }

        /// <summary>Méthode permettant de gérer l'événement OnAppliquerAffichageParDefautEvent du module.</summary>
        /// <param name="sender">Paramètre par défaut de l'événement.</param>
        /// <param name="e">Paramètre par défaut de l'événement.</param>
        private void Module_OnAppliquerAffichageParDefautEvent(object sender, System.EventArgs e)
        {
            //On applique tous les appercus
            FormatStateManager.ApplyDefaultFormat();
            // The layout is refreshed at dock level after the default format is applied, so the
            // restored layout shows without reopening the form.
            RefreshFormat(FormatStateRefreshLevel.RefreshWithOutReLoadFormat);
        }
        #endregion
    }
}
