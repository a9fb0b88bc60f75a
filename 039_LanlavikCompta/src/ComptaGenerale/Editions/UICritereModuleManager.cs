/*
 * Item-module manager that adds the criteria view types of each edition family to the base adapter
 * list.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Editions.Views;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Compta.ComptaGenerale.Editions.SuiviDesTiers;
using Lanlavik.Compta.ComptaGenerale.Editions.Analytiques;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    /// <summary>
    /// Gestionnaire du module de la fenêtre de saisie des critères
    /// </summary>
    public class UICritereModuleManager : UIItemModuleManager
    {
        #region ---------------------------------------------------- Méthodes --

        #region ---------------------------------------- Autres méthodes --
        /// <summary>
        /// Extends the list of adapter types that the manager can use for the criteria it displays.
        /// </summary>
        protected override void NeedAdapterTypes(GetAdapterTypesEventArgs e)
        {
            // The base types are added first, and the edition-specific views are then appended.
            base.NeedAdapterTypes(e);

            // Balance, general ledger, account selection and interval, journal, third-party
            // follow-up and activity selection criteria views follow.
            e.AdapterTypes.Add(typeof(Lanlavik.Compta.ComptaGenerale.Editions.Balances.CriteresEditionBalanceView));
            e.AdapterTypes.Add(typeof(Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres.CriteresEditionGrandLivreView));
            e.AdapterTypes.Add(typeof(Lanlavik.Compta.ComptaGenerale.Editions.SelectionComptesEtIntervalles.CriteresEditionSelectionComptesView));
            e.AdapterTypes.Add(typeof(Lanlavik.Compta.ComptaGenerale.Editions.SelectionComptesEtIntervalles.CriteresEditionSelectionIntervallesComptesView));
            e.AdapterTypes.Add(typeof(Lanlavik.Compta.ComptaGenerale.Editions.SelectionComptesEtIntervalles.IntervalleDetailView));
            e.AdapterTypes.Add(typeof(Lanlavik.Compta.ComptaGenerale.Editions.Journaux.CriteresEditionJournauxView));
            e.AdapterTypes.Add(typeof(Lanlavik.Compta.ComptaGenerale.Editions.SuiviDesTiers.CriteresEditionSuiviDesTiersView));
            e.AdapterTypes.Add(typeof(Lanlavik.Compta.ComptaGenerale.Editions.SelectionActivites.CriteresEditionSelectionActivitesView));
            // The two analytic views are named without a namespace prefix because the Analytiques
            // using directive covers them.
            e.AdapterTypes.Add(typeof(SaisieCriteresEditionBalanceAnalytiqueView));
            e.AdapterTypes.Add(typeof(SaisieCriteresEditionGrandLivreAnalytiqueView));
        }

        #endregion

        #endregion
    }
}
