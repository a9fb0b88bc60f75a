/*
 * Handles the append command for the automatic label creation module. A parameter not claimed by
 * this manager triggers custom handling: the complementary label being edited is committed only if
 * it validates, then a new one is inserted at the current position, or added when none is
 * selected.
 */
using System.Globalization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.SaisieParametrageLibelleReconnaissance;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques
{
    /// <summary>
    /// Manager du module de création d'un libellé automatique
    /// </summary>
    public class CreationLibelleAutomatiqueModuleManager : UIItemModuleManager
    {
        #region Protected methods

        /// <summary>
        /// Création d'un libellé complémentaire
        /// </summary>
        /// <param name="e">Arguments</param>
        /// <returns>Flag traitement</returns>
        protected override bool OnAppendExecuted(Lanlavik.Windows.Data.ExecutedEventArgs e)
        {
            // A parameter meant for this manager keeps the default append behaviour.
            if (IsManagedByThisManager(e.Parameter))
                return base.OnAppendExecuted(e);

            CreationLibelleAutomatiqueModule currentModule = UIModule as CreationLibelleAutomatiqueModule;
            if (currentModule != null)
            {
                if (currentModule.CurrentItem.LibellesComplementaires.CurrentItem != null && currentModule.CurrentItem.LibellesComplementaires.CurrentItem.IsEditing)
                {
                    // On failed validation the invalid row stays in edit and no row is added.
                    if (!currentModule.CurrentItem.LibellesComplementaires.CurrentItem.Validate(CultureInfo.CurrentCulture))
                        return true;
                    currentModule.CurrentItem.LibellesComplementaires.CurrentItem.EndEdit();
                }

                // Insert is used when a row is current; an unselected or empty list falls back to
                // Add.
                if (currentModule.CurrentItem.LibellesComplementaires.CurrentItem != null)
                    currentModule.CurrentItem.LibellesComplementaires.Insert(currentModule.CurrentItem.LibellesComplementaires.CurrentPosition);
                else
                    currentModule.CurrentItem.LibellesComplementaires.Add();
            }

            // True is returned even when the module cast fails.
            return true;
        }

        #endregion
    }
}
