/*
 * Drives a WizardManager's navigation from a table of registered pages. The constructor subscribes
 * to the wizard's command events, so this class decides whether Next, Previous and Finish are
 * available and what they do. Next is enabled when the current page has a next-page function, and
 * Finish exactly when it does not. Callers register every page with CreerPage before calling
 * AtteindrePremierePage and set the finish and close actions. The class records each page left by
 * a forward move, and Previous is enabled only while a page is recorded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers.InitialisationDossierFAH
{
    public sealed class WizardPageManager
    {
        private readonly WizardManager _wizardManager;
        /// <summary>
        /// Holds one entry per forward move; its count is the only thing ExistePagePrecedente
        /// reads.
        /// </summary>
        private readonly Queue<WizardStepId> _pagesPrecedentes;
        private readonly Dictionary<WizardStepId, WizardPageInfo> _dicoWizardPageInfos;
        private Action _finalisationAction;
        private Action _fermetureFormAction;

        public WizardPageManager(WizardManager wizardManager)
        {
            Requires.NotNull(wizardManager, nameof(wizardManager));

            _wizardManager = wizardManager;
            _pagesPrecedentes = new Queue<WizardStepId>();
            _dicoWizardPageInfos = new Dictionary<WizardStepId, WizardPageInfo>();
            InitialiserWizardControl();
        }

        #region Events

        private void WizardManager_CanNextExecute(object sender, WizardCanExecuteEventArgs e)
        {
            e.CanExecute = ExistePageSuivante();
        }

        private void WizardManager_NextExecuted(object sender, EventArgs e)
        {
            AtteindrePageSuivante();
        }

        private void WizardManager_CanFinishExecute(object sender, WizardCanExecuteEventArgs e)
        {
            e.CanExecute = !ExistePageSuivante();
        }

        private void WizardManager_FinishExecuted(object sender, WizardFinishEventArgs e)
        {
            _finalisationAction?.Invoke();
        }

        private void WizardManager_CanPreviousExecute(object sender, WizardCanExecuteEventArgs e)
        {
            e.CanExecute = ExistePagePrecedente();
        }

        private void WizardManager_AfterPrevious(object sender, EventArgs e)
        {
            ApresAtteintePagePrecedente();
        }

        #endregion Events

        private void InitialiserWizardControl()
        {
            _wizardManager.CanNextExecute += WizardManager_CanNextExecute;
            _wizardManager.NextExecuted += WizardManager_NextExecuted;
            _wizardManager.CanFinishExecute += WizardManager_CanFinishExecute;
            _wizardManager.FinishExecuted += WizardManager_FinishExecuted;
            _wizardManager.CanPreviousExecute += WizardManager_CanPreviousExecute;
            _wizardManager.AfterPrevious += WizardManager_AfterPrevious;
        }

        public void CreerPage(WizardStepId pageId, IValidatableObject entiteAValider = null, Func<WizardStepId> nextPageGetter = null)
        {
            // Duplicate ids are rejected, so a page's validation object and next-page function can
            // never be silently replaced.
            if (_dicoWizardPageInfos.ContainsKey(pageId))
            {
                throw new ArgumentException(@"Page de wizard existe déjà!", nameof(pageId));
            }

            _dicoWizardPageInfos[pageId] = new WizardPageInfo(pageId, entiteAValider, nextPageGetter);
        }

        public void AtteindrePremierePage()
        {
            _pagesPrecedentes.Clear();

            if (_dicoWizardPageInfos.Count > 0)
            {
                // The first page is the key the dictionary enumerates first. With no registered
                // page, nothing happens and the wizard stays where it is.
                var premierePageId = _dicoWizardPageInfos.Keys.ElementAtOrDefault(0);
                _wizardManager.GotoStep(premierePageId);
            }
        }

        public void ApresAtteintePagePrecedente()
        {
            // Dequeue throws on an empty queue; the Previous command is enabled only while the
            // queue holds an entry.
            _pagesPrecedentes.Dequeue();
        }

        public void AtteindrePageSuivante()
        {
            var pageCourante = ObtenirPageCourante();

            // The indexer throws if the current step was never registered through CreerPage, so
            // every step the wizard can show must be registered.
            var wizardPageInfo = _dicoWizardPageInfos[pageCourante];

            if (wizardPageInfo.NextPageGetter == null)
            {
                throw new InvalidOperationException("Aucune page suivante trouvée pour la page: " + pageCourante.Id);
            }

            // A page with no validation object counts as valid. A failed validation leaves the
            // wizard on the current page and records nothing.
            var isSuccess = wizardPageInfo.VueEntite?.Validate(System.Globalization.CultureInfo.CurrentCulture) ?? true;
            if (!isSuccess)
            {
                return;
            }

            // The next-page function may return null to keep the user on this page. The current
            // page is queued only once a target exists, so a blocked move leaves Previous
            // unchanged.
            var pageIdSuivante = wizardPageInfo.NextPageGetter();
            if (pageIdSuivante == null)
            {
                return;
            }

            _pagesPrecedentes.Enqueue(pageCourante);
            _wizardManager.GotoStep(pageIdSuivante);
        }

        public WizardStepId ObtenirPageCourante()
        {
            return _wizardManager.CurrentStep.Id;
        }

        public Boolean ExistePagePrecedente()
        {
            return _pagesPrecedentes.Count > 0;
        }

        public Boolean ExistePageSuivante()
        {
            var pageCourante = ObtenirPageCourante();
            // A null current step reports no next page, which in turn enables Finish through the
            // CanFinishExecute handler.
            return pageCourante != null && _dicoWizardPageInfos[pageCourante].NextPageGetter != null;
        }

        public void DefinirActionSurTerminer(Action finalisationAction)
        {
            Requires.NotNull(finalisationAction, nameof(finalisationAction));

            _finalisationAction = finalisationAction;
        }

        public void DefinirActionFermetureForm(Action fermetureFormAction)
        {
            Requires.NotNull(fermetureFormAction, nameof(fermetureFormAction));

            _fermetureFormAction = fermetureFormAction;
        }

        public void ExecuterActionFermetureForm()
        {
            _fermetureFormAction?.Invoke();
        }
    }
}
