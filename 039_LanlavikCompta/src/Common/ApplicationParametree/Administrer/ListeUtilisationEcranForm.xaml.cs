using System;
using Lanlavik.Windows.Data;
using System.Windows;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Interface permettant de consulter la liste des éléments grilles utilisés dans un écran
    /// </summary>
    public partial class ListeUtilisationEcranForm : Progiciel.Windows.UIForm
    {
        /// <summary>
        /// The module must exist before EcranId is set, since the change callback calls
        /// Module.Initialiser without a null check.
        /// </summary>
        private void InitializeModule()
        {
            this.Module = new ListeUtilisationEcranModule();
        }

        public ListeUtilisationEcranModule Module
        {
            get { return (ListeUtilisationEcranModule)this.InternalModule; }
            set { this.InternalModule = value; }
        }

        #region Dependency Properties

        /// <summary>
        ///     Identifiant de l'écran
        /// </summary>
        public Guid? EcranId
        {
            get { return (Guid?)GetValue(EcranIdProperty); }
            set { SetValue(EcranIdProperty, value); }
        }

        /// <summary>
        /// Registered with a change callback only, so setting the same value again does not reload
        /// the list.
        /// </summary>
        public static readonly DependencyProperty EcranIdProperty =
    DependencyProperty.Register(
    "EcranId",
            typeof(Guid?),
            typeof(ListeUtilisationEcranForm),
    new UIPropertyMetadata(EcranIdChanged));

        // La méthode static est nécessaire car les DependencyProperties sont partagé par toute les instances de la classe (static)
        private static void EcranIdChanged(DependencyObject sender, DependencyPropertyChangedEventArgs e)
        {
            ListeUtilisationEcranForm form = sender as ListeUtilisationEcranForm;
            // A null EcranId (cleared binding) is ignored and leaves the previously loaded list in
            // place.
            Guid? ecranId = e.NewValue as Guid?;
            if (form != null && ecranId != null)
            {
                // Chargement de la liste
                form.Module.Initialiser((Guid)ecranId);
            }
        }

        #endregion // Dependency Properties

        #region Constructors

        /// <summary>
        /// InitializeModule runs after InitializeComponent; a value bound in XAML that arrives
        /// earlier would find Module null.
        /// </summary>
        public ListeUtilisationEcranForm()
        {
            InitializeComponent();

            InitializeModule();
        }

        #endregion // Constructors
    }
}
