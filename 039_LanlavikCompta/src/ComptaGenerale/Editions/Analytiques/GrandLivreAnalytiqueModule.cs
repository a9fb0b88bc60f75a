/*
 * Sets the starting criteria for the analytic general-ledger edition when the module creates them.
 * Its single override hands the criteria object to a shared rules helper, together with the
 * current dossier and an entry-data provider resolved from the module.
 */
using Lanlavik.Windows.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Editions.Views;
using Lanlavik.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Editions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Editions.SelectionActivites;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Analytiques
{
    /// <summary>
    /// Représente le module de l'édition du grand livre analytique
    /// </summary>
    public class GrandLivreAnalytiqueModule : TypeEditionModuleBase<GrandLivreAnalytiqueModule, SaisieCriteresEditionGrandLivreAnalytique, SaisieCriteresEditionGrandLivreAnalytiqueView>
    {
        /// <summary>
        /// Initialize default criteria
        /// </summary>
        /// <param name="criteres">L'objet critères</param>
        public override void InitializeDefaultCriteres(SaisieCriteresEditionGrandLivreAnalytique criteres)
        {
            // The dossier id is read from the default UI context each time this runs, so the
            // defaults follow whichever dossier is current at that moment.
            CriteresEditionRules.AlimenterCriteresGrandLivresAnalytiqueParDefaut(criteres, EntreeComptaUIContext.DefaultContext.DossierId, this.InstanceFor(FournisseurDonneesEcriture.DefaultDescription), false);
        }
    }
}
