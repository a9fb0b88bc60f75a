using System.Windows;
using System.Windows.Input;
using Lanlavik.Windows;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;
using Lanlavik.Data;
using System;
using Lanlavik.ComponentModel;
using Lanlavik.Progiciel.Windows;

namespace Lanlavik.CFGIP.General.Parametres.Tiers.CarnetAdresses
{
    /// <summary>
    /// Interaction logic for SaisieCarnetAdressesForm.xaml
    /// </summary>
    public partial class SaisieCarnetAdressesForm : UIForm
    {
        /// <summary>
        /// Bool qui permet de discriminer le comportement lié à l'utilisation du composant "dans une fenêtre" et "derrière un "proxy d'ouverture"
        /// </summary>
        private bool _testUiFormProxy;

        /// <summary>
        /// Méthode qui permet d'initier le module lié au contrôle
        /// </summary>
        private void InitializeModule()
        {
            
            // The module must exist before the constructor subscribes to its events, because
            // Module casts InternalModule.
            InternalModule = UIModuleFactory.CreateModule<SaisieCarnetAdressesModule>();
        }

        /// <summary>
        /// Propriété se charge de permettre l'accès au module sous-jacent.
        /// </summary>
        public SaisieCarnetAdressesModule Module
        {
            get { return (SaisieCarnetAdressesModule)InternalModule; }
        }

        /// <summary>
        /// Constructeur de la fenêtre
        /// </summary>
        public SaisieCarnetAdressesForm()
        {
            InitializeComponent();

            // Runs after InitializeComponent so that the grid exists before the module can ask it
            // to clear its selection.
            InitializeModule();

            // Subscribed in the constructor so that the handler is in place before any parameter
            // is sent by ShowDialog.
            PrepareParamChanged += SaisieCarnetAdressesForm_PrepareParamChanged;
            Module.ToutDeselectioner += Module_ToutDeselectioner;
        }

        /// <summary>
        /// Pemret de désélectionner tous les élément sélectionnés.
        /// </summary>
        private void Module_ToutDeselectioner(object sender, EventArgs e)
        {
            this.GrilleSaisieCarnetAdresses.UnselectAll();
        }

        /// <summary>
        /// Méthode appelé au lancement du formulaire
        /// </summary>
        private void SaisieCarnetAdressesForm_PrepareParamChanged(object sender, ParamChangeEventArgs e)
        {
            // Only a ParamsSaisieCarnetAdresses sets up the module; null or any other type goes to
            // the branches below.
            if (e.Param != null && e.Param is ParamsSaisieCarnetAdresses)
            {
                ParamsSaisieCarnetAdresses paramsSaisieCarnetAdresses = e.Param as ParamsSaisieCarnetAdresses;
                // Initialisation du module utilisé dans ce formulaire
                this.Module.InitialisationModule(paramsSaisieCarnetAdresses);
            }
            /// Code spécifique à la mise en place des tests via UIFormProxyTests => nécessaire à l'affichage des fenêtres en mode absent d'envoi de param
            else if (_testUiFormProxy)
            {
                // In test mode, with no parameter sent, default parameters stand in so the form
                // can still open.
                ParamsSaisieCarnetAdresses paramsSaisieCarnetAdresses = new ParamsSaisieCarnetAdresses();               
                // Initialisation du module utilisé dans ce formulaire
                this.Module.InitialisationModule(paramsSaisieCarnetAdresses);
            }            
            else
            {
                // Outside test mode, a missing or wrong parameter stops the opening rather than
                // leaving the module uninitialised.
                throw new ArgumentException("SaisieCarnetAdressesForm : parametre incorrecte e.Param.");
            }
        }


        /// <summary>
        /// Méthode associé a l'évènement double click pour charger la liste de destinataire.
        /// </summary>
        private void GrilleSaisieCarnetAdresses_MouseDoubleClick(object sender, MouseButtonEventArgs e)
        {
            // Exécuter la command associée a la liste de destinatire.
            ((ExtendedCommand)Module.DestinataireCommand).Execute(null);
        }


        /// <summary>
        /// Méthode appelée lors de l'affichage de la fenêtre dans un affichage "Modale"
        /// </summary>
        /// <param name="paramsSaisieCarnetAdresses">Les paramètres souhaitées.</param>
        /// <param name="conteneurAdresses">Variable contenant les paramètres en sortie.</param>
        /// <returns>Résultat de l'affichage.</returns>
        public DialogResult ShowModale(ParamsSaisieCarnetAdresses paramsSaisieCarnetAdresses, out ConteneurCarnetAdresses conteneurAdresses)
        {
            DialogResult dialogResult = this.ShowDialog(paramsSaisieCarnetAdresses, DialogHostButton.OKCancel);

            // The addresses are read back after the dialog closes, whatever the result, so the
            // caller must check dialogResult before using them.
            conteneurAdresses = Module.ConteneurAdresses;
            return dialogResult;
        }

        /// <summary>
        /// Code insérer dans le cadre de UIFomProxy  => met le formulaire dans un mode de fonctionnement spécifique pour les tests
        /// </summary>
        /// <returns></returns>
        [UIFormProxyOpenerInitializeMethodAttribute()]
        public BusinessResult UIFormProxyOpenerTest()
        {
            BusinessResult result = new BusinessResult();
            // Called by the proxy opener before display, this flag lets the form open without a
            // parameter.
            this._testUiFormProxy = true;
            return result;

        }

    }


}
