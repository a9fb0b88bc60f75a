using Lanlavik.Compta.Common;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Balances
{
    /// <summary>
    /// Déclaration du module UI pour l'édition de la balance. 
    /// </summary>		
    public class BalanceModule : TypeEditionModuleBase<BalanceModule, CriteresEditionBalance, CriteresEditionBalanceView>
    {
        /// <summary>
        /// Initialise les critères par défaut.
        /// </summary>
        /// <param name="criteres">Les critères à initialiser.</param>
        public override void InitializeDefaultCriteres(CriteresEditionBalance criteres)
        {
            // Uses the same file identifier, entry data provider and false flag as the ledger
            // module, so both reports start from the same accounting file; only the rules method
            // differs.
            Lanlavik.Compta.ComptaGenerale.Editions.CriteresEditionRules.ObtenirCriteresBalanceParDefaut(criteres, UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, InstanceFor(FournisseurDonneesEcriture.DefaultDescription), false);
        }
    }
}
