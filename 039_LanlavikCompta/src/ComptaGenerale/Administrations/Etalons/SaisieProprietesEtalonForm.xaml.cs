using System.Windows.Controls;
using Lanlavik.Progiciel.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Windows;
using Lanlavik.Compta.Common.Contextes;


namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>
    /// Interaction logic for SaisieProprietesEtalon.xaml
    /// </summary>
    public partial class SaisieProprietesEtalonForm : ContexteFormBase
    {
        /// <summary>
        /// Module de la fenêtre
        /// </summary>
        public SaisieProprietesEtalonModule Module
        {
            get { return (SaisieProprietesEtalonModule)InternalModule; }
            // The setter replaces InternalModule, so any module assigned here must be a
            // SaisieProprietesEtalonModule for the getter cast to succeed.
            set { InternalModule = value; }
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public SaisieProprietesEtalonForm()
        {
            InitializeComponent();
            // Called after InitializeComponent so the module is created once the form's controls
            // exist.
            InitializeModule();
        }

        /// <summary>
        /// Traitement de l'initialisation du module.
        /// </summary>
        private void InitializeModule()
        {
            InternalModule = UIModuleFactory.CreateModule<SaisieProprietesEtalonModule>();
        }

        /// <summary>
        /// Surcharge méthode Show pour nous permettre de transférer le dossier étalon
        /// </summary>
        public static void ShowAvecContexte()
        {
            // à ce stade, le dossier ne contient pas que des info d'étalon => on reconstitue un DossierEtalon
            ContexteSaisieProprietesEtalon paramDossierEtalon = new ContexteSaisieProprietesEtalon
            {
                DossierEtalonId = UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId
            };

            // The properties form is opened with this wrapper rather than a bare identifier,
            // because the module initialises itself from a ContexteInformationProprietesEtalon.
            ContexteInformationProprietesEtalon contexte = new ContexteInformationProprietesEtalon(paramDossierEtalon);

            // The cast to object selects the Show overload that takes a parameter, which delivers
            // the context to the module.
            new SaisieProprietesEtalonFormProxy().Show((object)contexte);
        }
    }
}
