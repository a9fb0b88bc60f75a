/*
 * Code-behind for the folder-state entry form, which creates its SaisieMajEtatDossierModule and
 * filters the folder lookups. When either the multi-select or the single-select lookup
 * initializes, a shared handler sets the lookup filter. It blocks ImmoWeb folders and limits the
 * list to copies or originals according to the module's selected state.
 */
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using System.Windows;
using System.Windows.Controls;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.Lookup;
using Lanlavik.Windows.Lookups;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
    /// <summary>
    /// Formulaire du module de saisie des changements d'état des dossiers.
    /// </summary>
    public partial class SaisieMajEtatDossierForm
    {
        private void InitializeModule()
        {
            // The module is kept through InternalModule, which the Module property casts back on
            // every read.
            Module = new SaisieMajEtatDossierModule();
        }

        /// <summary>
        /// Module utilise par le formulaire.
        /// </summary>
        public SaisieMajEtatDossierModule Module
        {
            // The cast throws InvalidCastException if InternalModule holds any other type.
            get { return (SaisieMajEtatDossierModule) this.InternalModule; }
            set { this.InternalModule = value; }
        }

        /// <summary>
        /// Construction d'une instance de formulaire <see cref="SaisieMajEtatDossierForm"/>.
        /// </summary>
        public SaisieMajEtatDossierForm ()
        {
            InitializeComponent();
            InitializeModule ();
            // The handlers are attached after InitializeComponent because the named lookups only
            // exist once the XAML has loaded.
            ChoixEntrepriseLookupModule.LookupEvents[xListeDossierMulti].Initialize += SaisieMajEtatDossierForm_Initialize;
            ChoixEntrepriseLookupModule.LookupEvents[xListeDossierMono].Initialize += SaisieMajEtatDossierForm_Initialize;
        }

        private void SaisieMajEtatDossierForm_Initialize(object sender, InitializeLookupModuleEventArgs<ChoixEntrepriseFiltre> e)
        {
            e.Params.BloquerDossiersImmoWeb = true;
            // The state is read when the lookup initializes, so Copie shows only copies and
            // Original shows only originals, and any other state sets neither restriction.
            e.Params.AfficherUniquementCopie = Module.EtatSelectionne == TypeDossierTransfert.Copie;
            e.Params.AfficherUniquementOriginal = Module.EtatSelectionne == TypeDossierTransfert.Original;
        }
    }
}
