namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    using System.Collections.Generic;

    using Lanlavik.Windows;
    using Lanlavik.Windows.Controls;
    using Lanlavik.Windows.Data;

    /// <summary>
    /// Fenêtre d'administration des écrans.
    /// </summary>
    public partial class AdministrerEcranDevForm : Lanlavik.Progiciel.Windows.UIForm
    {
        private void InitializeModule() => Module = new AdministrerEcranDevModule();

        /// <summary>
        /// Gets or sets le module du formulaire.
        /// </summary>
        public AdministrerEcranDevModule Module
        {
            get => (AdministrerEcranDevModule)InternalModule;
            set => InternalModule = value;
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="AdministrerEcranDevForm"/> class.
        /// </summary>
        public AdministrerEcranDevForm()
        {
            this.InitializeComponent();
            this.InitializeModule();
            PrepareParamChanged += this.AdministrerEcranDevForm_PrepareParamChanged;
            // The form subscribes to the same manager as its module, so the module's own handlers
            // for this event run on the same command.
            Module.Manager.PreviewCommandExecuted += this.Manager_PreviewCommandExecuted;
        }

        #region test
        /// <summary>
        /// Méthode de test d'ouverture de la form dans un FormProxy.
        /// </summary>
        [Lanlavik.ComponentModel.UIFormProxyOpenerInitializeMethod]
        public Lanlavik.Data.BusinessResult AdministrerEcranDevFormTestOuverture()
        {
            Lanlavik.Data.BusinessResult startResult = new Lanlavik.Data.BusinessResult();
            IEnumerable<System.Guid> ecranSuppr = new List<System.Guid>();
            IEnumerable<ParamEcran> ecranModif = new List<ParamEcran>();
            IEnumerable<ParamEcran> ecranAjout = new List<ParamEcran>();
            try
            {
                // Initialiser gets an empty screen list, and the return action only keeps the
                // three lists it is given, so saving during the test changes nothing outside the
                // form.
                Module.Initialiser(
                new ParamAdministrerEcranDevForm()
                {
                    // Action à réaliser à la sortie de la modale
                    ActionRetour = (ecranAjouter, ecranModifier, ecranSupprimer) =>
                    {
                        ecranSuppr = ecranSupprimer;
                        ecranModif = ecranModifier;
                        ecranAjout = ecranAjouter;
                    },
                    listeParamEcranDev = new List<ParamEcran>()
                });

            }
            catch
            {
                startResult.AddError(102, "AdministrerEcranDevFormTestOuverture() : Erreur lors de l'initialisation du test d'ouverture de la form.");
            }
            return startResult;
        }

        /// <summary>
        /// Méthode de test d'ouverture de la form dans un FormProxy.
        /// </summary>
        [Lanlavik.ComponentModel.UIFormProxyOpenerInitializeMethod]
        public Lanlavik.Data.BusinessResult UIFormProxyOpenerTest()
        {
            Lanlavik.Data.BusinessResult startResult = new Lanlavik.Data.BusinessResult();
            Module.TestUiFormProxy = true;
            return startResult;
        }
        #endregion

        private void Manager_PreviewCommandExecuted(object sender, PreviewCommandEventArgs e)
        {
            // Only an append moves the focus; other commands leave it where it is.
            if (e.Command.Equals(UIModuleManager.AppendCommand))
            {
                // Cause d'un bug opérateur : Le curseur ne se positionne plus dans le champ libellé après un insertion.
                // Interventi au lancement du prochain cycle lorsque tout a été recalculé.
                // On demande la remise du focus pour permettre de re-saisir directement dans le champ libellé
                Dispatcher.BeginInvoke(
                    new System.Action(() =>
                    {
                        this.xTxtBoxTitre.Focus();
                    }),
                    System.Windows.Threading.DispatcherPriority.Loaded);
            }
        }

        private void AdministrerEcranDevForm_PrepareParamChanged(object sender, ParamChangeEventArgs e) => Module.Initialiser(e.Param as ParamAdministrerEcranDevForm);
    }
}
