using System.Windows;
using System.Windows.Controls;
using System.ComponentModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Commands;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Views;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs
{
    public partial class DetailTeletransmissionEDIForm : Lanlavik.Progiciel.Windows.UIForm
    {
        /// <summary>
        /// Module de la fentre
        /// </summary>
        private void InitializeModule()
        {
            // The form's Module property casts InternalModule, so this must run before anything
            // reads Module.
            InternalModule = UIModuleFactory.CreateModule<DetailTeletransmissionEDIModule>();
        }

        /// <summary>
        /// Module de la page
        /// </summary>
        public DetailTeletransmissionEDIModule Module
        {
            get { return (DetailTeletransmissionEDIModule)InternalModule; }
            set { InternalModule = value; }
        }
        /// <summary>
        /// Constructeur
        /// </summary>
        public DetailTeletransmissionEDIForm()
        {
            InitializeComponent();
            InitializeModule();
            // Param changes are handled only after the module exists; the handler relies on Module
            // being set.
            this.ParamChanged += DetailTeletransmissionEDIForm_ParamChanged;
        }

        /// <summary>
        /// A la modification du param avant l'affichage de la fenetre, on initialise le module et la liste des comptes bancaires
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void DetailTeletransmissionEDIForm_ParamChanged(object sender, ParamChangeEventArgs e)
        {
            // A Param that is not a LigneTransfertEDIUI reaches the module as null, and the totals
            // step then does nothing.
            Module.AffichageModale(e.Param as LigneTransfertEDIUI);
            // The handler is added on every Param change, so several changes before display attach
            // it more than once.
            CompteBancaireReleveBancaireLookupModule.LookupEvents[this.x_Lookup_1].Initialize += this.DetailTeletransmissionEDIForm_Initialize;
        }

        void DetailTeletransmissionEDIForm_Initialize(object sender, InitializeLookupModuleEventArgs<CompteBancaireReleveBancaireLookupParam> e)
        {
            // Restricts the bank account lookup to the current file, its default financial year
            // and active accounts only.
            e.Params.DossierId = Lanlavik.Compta.Common.EntreeComptaUIContext.DefaultContext.DossierId;
            e.Params.ExerciceId = e.Manager.InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description).ExerciceParDefaut.Id;
            e.Params.ComptesActifsSeuls = true;
        }
        /// <summary>
        /// Ouverture de la form modale avec le contexte pass en paramtre
        /// </summary>
        /// <param name="contexte"></param>
        /// <returns></returns>
        public LigneTransfertEDIUI CreerFenetreDetailModale(LigneTransfertEDIUI contexte)
        {
            // Returns the edited line only when the dialog closes with OK; any other close gives
            // null to the caller.
            if (this.ShowDialog(contexte) == DialogResult.OK)
            {
                return Module.CurrentEntity;
            }
            return null;
        }        
    }
}
