/*
 * Rebuilds the business-language form of the formulas on the selected data definitions when the
 * reload flag is set, and lazily supplies a notification manager. Formulas are gathered from the
 * selected views and kept only if their internal expression holds a '#' or '§' marker. One service
 * call then fetches the dependencies of those formulas. The formulas and that result go to
 * TraductionFormuleRules.RenseignerExpressionMetier while a wait indicator reports progress.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Lanlavik.Windows.Data;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.ServiceModel;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    public partial class DonneeDefinitionCreerModifierModule : UIListModule<DonneeDefinition, DonneeDefinitionView>
    {
        public void VerifierRechargementParametrage()
        {
            // Nothing is gathered or fetched unless _rechargerFormule is set, so the method can be
            // called freely and does no work when no reload is pending.
            if (_rechargerFormule)
            {
                // A computed definition contributes its main formula and its input-check formula
                // for each calculated parametrage row; formulas with a blank business expression
                // are dropped.
                var listeFormule = (from c in this.CurrentItems.SelectedItems where ((DonneeDefinitionView)c).EstCalculee == true
                                    from s in ((DonneeDefinitionView)c).ListeDonneeCalculeeParametrage
                                    from d in new List<DonneeFormule>() { ((EditableAdapterBase<DonneeFormule>)s.DonneeFormule).Entity, ((EditableAdapterBase<DonneeFormule>)s.ControleSaisie.DonneeFormule).Entity }
                                    where !string.IsNullOrWhiteSpace(d.ExpressionMetier) select d).ToList();

                // An entered definition contributes up to three formulas per row: initialisation,
                // carry-over and input check. The same formula object can appear more than once
                // here.
                listeFormule.AddRange((from c in this.CurrentItems.SelectedItems where ((DonneeDefinitionView)c).EstCalculee == false
                                    from s in ((DonneeDefinitionView)c).ListeDonneeSaisieParametrage
                                    from d in new List<DonneeFormule>() { ((EditableAdapterBase<DonneeFormule>)s.DonneeFormuleInitialisation).Entity, ((EditableAdapterBase<DonneeFormule>)s.DonneeFormuleReprise).Entity, ((EditableAdapterBase<DonneeFormule>)s.ControleSaisie.DonneeFormule).Entity }
                                    where !string.IsNullOrWhiteSpace(d.ExpressionMetier) select d).ToList());

                // Only formulas whose internal expression holds a '#' or '§' marker need their
                // business text rebuilt from dependencies; the rest are discarded.
                listeFormule = listeFormule.Where(d => d != null && !string.IsNullOrWhiteSpace(d.ExpressionInterne) && (d.ExpressionInterne.Contains('#') || d.ExpressionInterne.Contains('§'))).ToList();

                // si la liste des formules à rafraichir n'est pas vide
                if (listeFormule.Any())
                {
                    BusinessResult resultatInformationOperationWcf = new BusinessResult();

                    Wait wait = new Wait();
                    Wait.EnableWaitStatus();
                    // The step count is the formula count plus one. The extra step is for the
                    // dependency service call, and the progress callback passed below uses the
                    // rest; for example, 3 formulas give 4 steps.
                    wait.Start(WaitOptions.None, listeFormule.Count() + 1, ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.RechargementFormule"), ApplicationResources.Instance.GetString("ApplicationParametree.Administrer.DonneeDefinitionCreerModifierForm.RechargementFormule"));

                    try
                    {
                        // Ids are deduplicated because one formula may have been collected several
                        // times, and the lookup is scoped to the currently active perimeter.
                        var resultatDescriptionDependanceFormule = ServiceProviderHelper<IParametrerDonneesService>.Instance.ObtenirListeDonneeFormuleDependance(listeFormule.Select(d => d.Id).Distinct(), ApplicationParametreeUIContext.DefaultContext.PerimetreIdActif, null);
                        wait.ProgressOne();

                        // The business result is checked first, and the translation runs only when
                        // that check passes.
                        if (this.CheckBusinessResult(resultatDescriptionDependanceFormule))
                        {
                            TraductionFormuleRules.RenseignerExpressionMetier(listeFormule, resultatDescriptionDependanceFormule.Value, wait.ProgressOne);
                        }
                    }
                    finally
                    {
                        // Runs in finally so the wait indicator and wait status are cleared even
                        // if the service call or the translation throws.
                        wait.Stop();
                        Wait.DisableWaitStatus();
                    }

                    this.CheckBusinessResult(resultatInformationOperationWcf);
                }
            }
        }

        public NotificationManager NotificationManager
        {
            get
            {
                // Created on first access and then reused, so every caller shares one manager per
                // module instance.
                if (_notificationManager == null)
                {
                    _notificationManager = new NotificationManager();
                }

                return _notificationManager;
            }
        }
    }
}
