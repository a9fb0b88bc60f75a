/*
 * Code-behind that creates the consultation module for the connection-history window and exposes
 * it, both as its concrete type and as the filtered-entry module the base form asks for. The
 * constructor runs three steps in order: it builds the XAML components, creates the module, and
 * then calls BaseInitialize.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Administrations;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise.Lookup;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Modules;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues.Constantes;
using Lanlavik.Data;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Lookups;
using System.Windows;
using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.ChoixEntreprise;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.ConsultationHistoriqueConnexion;
using System.Windows.Forms;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif {
    /// <summary>
    /// Code-behind of the <em>ConsultationHistoriqueConnexionForm</em> window view.
    /// </summary>
    public partial class ConsultationHistoriqueConnexionForm {
        #region Construction et Initialisation

        private void InitializeModule() {
            // The factory-created module is kept in InternalModule, and both Module and
            // COSaisieAvecFiltreModule read it back from there.
            InternalModule = UIModuleFactory.CreateModule<ConsultationHistoriqueConnexionModule>();
        }

        /// <summary>
        /// Module for the <em>ConsultationHistoriqueConnexionForm</em> window.
        /// </summary>
        public ConsultationHistoriqueConnexionModule Module {
            // The cast returns null until InitializeModule has run.
            get { return (ConsultationHistoriqueConnexionModule)InternalModule; }
        }

        /// <summary>
        /// Module standard du résultat.
        /// </summary>
        protected override ICOSaisieAvecFiltreModule COSaisieAvecFiltreModule
        {
            get { return Module; }
        }

        public ConsultationHistoriqueConnexionForm() {
            InitializeComponent();
            InitializeModule();
            // BaseInitialize runs after InternalModule is assigned, so by then the module getters
            // return the created module.
            BaseInitialize();
        }

        #endregion
    }
}
