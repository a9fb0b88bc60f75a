#region Bibliothèques à inclure

using Lanlavik.Windows;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Input;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
    public partial class SaisiePrefTransfertsPosteServeurForm : Lanlavik.Progiciel.Windows.UIForm
    {

        #region Methodes privés

        /// <summary>
        /// Initialise la fiche relative à la saisie des préférences
        /// </summary>
        /// <remarks> 
        /// L'instance de la fiche est initialisée avec le formulaire.
        /// L'import de layout correspondant est lancé. 
        /// A la fin d'import, la méthode
        /// </remarks>
        private void InitializeModule()
        {
            Module = new SaisiePrefTransfertsPosteServeurModule();
            // The module's Close event is routed to the form's Ok command, so closing the module
            // closes the form with an OK result.
            Module.Close += new System.EventHandler<SaisiePrefTransfPSModuleCloseEventArgs>(Module_Close);
        }

        /// <summary>
        /// Module_Close est la méthode permettant d'appliquer la fermeture du module
        /// </summary>
        /// <remarks>
        /// Appliquée dans le mode général à OK
        /// </remarks>
        /// <param name="sender"> L'objet sender </param>
        /// <param name="e"> Evènement a applé de la classe Module close Event Args  </param>
        private void Module_Close(object sender, SaisiePrefTransfPSModuleCloseEventArgs e)
        {
            UICommands.Ok.Execute(null, this);
        }

        #endregion

        /// <summary>
        /// Propriété renvoyant la Fiche en cours.
        /// </summary>
        public SaisiePrefTransfertsPosteServeurModule Module
        {
            get { return (SaisiePrefTransfertsPosteServeurModule)InternalModule; }
            set { InternalModule = value; }
        }

        public SaisiePrefTransfertsPosteServeurForm()
        {
            // The module is created after InitializeComponent so the form's components exist
            // before it is attached.
            InitializeComponent();

            InitializeModule();

            // Ajout de l'événement permettant d'évaluer la rubrique à sélectionne.
            PrepareParamChanged += new System.EventHandler<ParamChangeEventArgs>(SaisiePrefTransfertsPosteServeurForm_PrepareParamChanged);
            // Ajout de l'événement déclenché lors du changement de fiche param.
            ParamChanged += new System.EventHandler<ParamChangeEventArgs>(SaisiePrefTransfertsPosteServeurForm_ParamChanged);
        }

        /// <summary>
        /// Evènement déclenché lors du changement de fiche param.
        /// </summary>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments</param>
        private void SaisiePrefTransfertsPosteServeurForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            Module.PrepareRubriqueChanged(sender, e);
        }
        /// <summary>
        /// Evènement déclenché lors de l'ouverture du form du compte.
        /// </summary>
        /// <remarks>
        /// Appeller UpdateLayout() est indispensable pour rafraichir la vue avec le contenu (panneaux affichés, ...) pour les paramètres passés à l'ouverture du form
        /// </remarks>
        /// <param name="sender">Sender</param>
        /// <param name="e">Arguments</param>
        private void SaisiePrefTransfertsPosteServeurForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            // The layout must be refreshed first so the panels for the parameters passed at
            // opening exist before the module switches section.
            UpdateLayout();
            Module.RubriqueChanged(sender, e);
        }
    }
}
