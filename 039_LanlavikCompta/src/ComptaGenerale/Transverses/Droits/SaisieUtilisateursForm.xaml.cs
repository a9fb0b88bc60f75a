/*
 * Hosts a SaisieUtilisateursModule in a UIForm. The constructor builds the XAML-defined elements,
 * then creates the module through UIModuleFactory and stores it in InternalModule, which the typed
 * Module property casts back. Default scrolling is switched off by overriding IsScrollableDefault,
 * and a Loaded handler is attached in the constructor.
 */
using Lanlavik.CFGIP.General.Tiers.Utilisateurs;
using Lanlavik.Compta.Common;
using Lanlavik.ComponentModel;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits
{
    /// <summary>
    /// Saisie des utilisateurs.
    /// </summary>
    public partial class SaisieUtilisateursForm : UIForm
    {
        /// <summary>
        /// Initialise le module (framework).
        /// </summary>
        private void InitializeModule()
        {
            // The module is stored in the base class's InternalModule, and the Module getter casts
            // it, so any other module type placed there makes that getter throw
            // InvalidCastException.
            InternalModule = UIModuleFactory.CreateModule<SaisieUtilisateursModule>();
        }

        public override bool IsScrollableDefault
        {
            get
            {
                return false;
            }
        }

        /// <summary>
        /// Module courant.
        /// </summary>
        public SaisieUtilisateursModule Module
        {
            get
            {
                return (SaisieUtilisateursModule)InternalModule;
            }
            set
            {
                InternalModule = value;
            }
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="SaisieUtilisateursForm"/>.
        /// </summary>
        public SaisieUtilisateursForm()
            : base()
        {
            InitializeComponent();
            // The module is created only after InitializeComponent, so the form's elements already
            // exist when it is attached.
            InitializeModule();

            Loaded += SaisieUtilisateursForm_Loaded;
        }

        private void SaisieUtilisateursForm_Loaded(object sender, RoutedEventArgs e)
        {
        }
    }
}
