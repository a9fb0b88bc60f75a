/*
 * Code-behind for the window that edits an existing loan. It opens either as a free window from a
 * loan id and an analytical exercise, or modally from the repayment window with a loan already
 * loaded and its visas. Both paths build a SaisieEmpruntModule, turn off creation mode, hook its
 * Saving and focus-refresh events, load the consulted exercise and hook deletion. Preference
 * functions are allocated in the constructor and released when the window closes. The modal path
 * resets the change flags first; afterwards it reports changes and a rebuilt loan back through the
 * parameters object.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.ComptaGenerale.Common.Visa;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Adaptateurs;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Preference;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;
using System.Windows.Controls;
using System.ComponentModel;
using System.Windows.Threading;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    public partial class ModificationEmpruntForm
    {
        private void InitializeModule(Guid idEmprunt, Guid exerciceAnalytiqueId)
        {
            this.Module = new SaisieEmpruntModule(idEmprunt, exerciceAnalytiqueId);

            // Loading by id can yield no current item. In that case the handlers are not hooked,
            // and ShowPourUnEmpruntAvecExercice then closes the window.
            if (this.Module.CurrentItem == null)
                return;

            this.Module.CurrentItem.ModeCreation = false;

            // Enregistrement comme réponse de l'event Saving du module
            Module.Saving += Module_Saving;
            Module.DemandeRafraichissementFocusEcheancier += Module_DemandeRafraichissementFocusEcheancier;
        }

        private void InitializeModule(Emprunt emprunt, VisaEntite visaEmprunt, VisaModule visaModule)
        {
            this.Module = new SaisieEmpruntModule(emprunt, visaEmprunt, visaModule);

            this.Module.CurrentItem.ModeCreation = false;

            // Enregistrement comme réponse de l'event Saving du module
            Module.Saving += Module_Saving;
            Module.DemandeRafraichissementFocusEcheancier += Module_DemandeRafraichissementFocusEcheancier;
        }

        public SaisieEmpruntModule Module
        {
            get { return (SaisieEmpruntModule)this.InternalModule; }
            set { this.InternalModule = value; }
        }

        public ModificationEmpruntForm()
        {
            // Allocated before the try, so a failure in InitializeComponent or in the setup below
            // releases it again before rethrowing. On success it is released in
            // SaisieEmpruntForm_Closed.
            ManagerPreferenceEmprunt.AllouerFonctions();
            try
            {
                InitializeComponent();
                xSEC.xNavigateurGeneral.Buttons = NavigatorButtons.AllButtonsForDataGrid;

                this.Closed += this.SaisieEmpruntForm_Closed;
                this.Closing += this.ModificationEmpruntForm_Closing; ;
            }
            catch (Exception)
            {
                ManagerPreferenceEmprunt.DesallouerFonctions();
                throw;
            }
        }

        public void ShowPourUnEmpruntAvecExercice(Guid idEmprunt, EntityLocalUIContext entityContext, Guid exerciceAnalytiqueId)
        {
            InitializeModule(idEmprunt, exerciceAnalytiqueId);

            if (this.Module.CurrentItem == null)
            {
                this.Close();
                return;
            }

            Module.EntityContext = entityContext;
            AffecterExerciceConsultation(exerciceAnalytiqueId);

            this.Module.Manager.DeleteCurrentItem += this.Manager_DeleteCurrentItem;

            this.Show();
        }

        public void ShowModalePourFenetreRemboursement(ParametreModificationEmpruntPourFenetreRemboursement parametres)
        {
            this.Width = 720;
            this.Height = 450;

            // The out flags start false, so the caller sees no change unless the module reports a
            // modification.
            parametres.EcheancierEstModifie = false;
            parametres.EmpruntHorsEcheancierEstModifie = false;
            parametres.CompteEmpruntEstModifie = false;

            InitializeModule(parametres.Emprunt, parametres.VisaEmprunt, parametres.VisaModule);
            // The module flags are reset before ShowDialog so that afterwards they reflect only
            // this editing session.
            Module.EmpruntEstModifie = false;
            Module.CompteEmpruntEstModifie = false;
            Module.EcheancierEstModifie = false;
            Module.EmpruntAEteSupprime = false;

            AffecterExerciceConsultation(parametres.ExerciceAnalytiqueId);

            this.Module.Manager.DeleteCurrentItem += this.Manager_DeleteCurrentItem;

            ShowDialog();

            // When a modification is reported, a deletion gives a null Emprunt. Otherwise a new
            // business Emprunt is rebuilt from the visual entity.
            if (Module.EmpruntEstModifie)
            {
                if (Module.EmpruntAEteSupprime)
                    parametres.Emprunt = null;
                else
                {
                    Emprunt emprunt = new Emprunt();
                    // Domain and dossier are taken from the default accounting context, not from
                    // the visual entity, before the other fields are copied over.
                    emprunt.DomaineId = UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.IdDomaine;
                    emprunt.DossierId = UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId;
                    EmpruntAdaptateur.ValoriserEmpruntMetierAPartirEmpruntVisuel(emprunt, Module.CurrentEntity);
                    parametres.Emprunt = emprunt;
                }

                // Set to true whenever a modification was reported. The schedule and account flags
                // are taken from the module as they stand.
                parametres.EmpruntHorsEcheancierEstModifie = true;
                parametres.EcheancierEstModifie = Module.EcheancierEstModifie;
                parametres.CompteEmpruntEstModifie = Module.CompteEmpruntEstModifie;
                parametres.VisaEmprunt = Module.CurrentItem.DernierVisaEntite;
            }
        }

        private void AffecterExerciceConsultation(Guid exerciceAnalytiqueId)
        {
            var result = Module.InstanceFor<ExerciceDataProvider>(ExerciceDataProvider.Description)
                .ChargerExercice(UIContextBase<Lanlavik.Compta.Common.EntreeComptaUIContext>.DefaultContext.DossierId, exerciceAnalytiqueId);
            // Any business error is raised before result.Value is read. If the module has no
            // analytical exercise yet (an empty Guid), the loaded exercise's id is used instead.
            Module.ThrowBusinessResult(result);
            Module.ExerciceConsultation = result.Value;

            if (Module.ExerciceAnalytiqueId.IsEqual(Guid.Empty))
                Module.ExerciceAnalytiqueId = result.Value.Id;
        }

        public bool FermerFenetre()
        {
            // The window is brought up through UIManager before it closes, and the caller gets the
            // result of Close.
            UIManager.Show(this);
            return this.Close();
        }

        private void Manager_DeleteCurrentItem(object sender, Lanlavik.Windows.Data.ExecutedEventArgs e)
        {
            // The window closes only when the deletion reports that it went through.
            bool execute = Module.SupprimerEmpruntCourant();
            if (execute)
                Close();
        }
         
        /// <summary>
        /// Recalcul de l'écheancier lors de la sauvegarde des données à l'écran
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Module_Saving(object sender, EventArgs e)
        {
            // Saving starts a schedule recalculation only when the visual rules say one is needed.
            if (Lanlavik.Compta.ComptaGenerale.Emprunt.RulesVisuel.EmpruntRulesVisuel.ObtenirRecalculEcheancierNecessaire(Module.CurrentItem))
                Module.DemanderRecalculEcheancier(Lanlavik.Compta.ComptaGenerale.Emprunt.RulesVisuel.EmpruntRulesVisuel.ObtenirDateRecalculParDefaut(Module.CurrentItem), 1);
        }

        /// <summary>
        /// On remet le Focus sur l'écheancier
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void Module_DemandeRafraichissementFocusEcheancier(object sender, EventArgs e)
        {
            // Queued at Loaded priority, so the grid goes back into edit mode after
            // higher-priority dispatcher work such as rendering, not at once.
            this.Dispatcher.BeginInvoke(DispatcherPriority.Loaded,
                                        new Action(() => { xSEC.xGrilleEcheancier.BeginEdit(); }));
        }

        private void SaisieEmpruntForm_Closed(object sender, EventArgs e)
        {
            ManagerPreferenceEmprunt.DesallouerFonctions();
            if (Module != null)
            {
                // The GED viewer release and module cleanup run only when a module was created.
                GEDHelper.LibererVisualiseurGED(Module.ServiceGEDInteropVisu);
                Module.AfterClose();
            }
        }

        private void ModificationEmpruntForm_Closing(object sender, CancelEventArgs e)
        {
            // Runs before Closed, so xSEC gets the closing flag while the window still exists.
            xSEC.EstEnFermeture = true;
        }
    }
}
