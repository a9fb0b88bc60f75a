using Lanlavik.Windows.Data;
using Lanlavik.Data;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;

namespace Lanlavik.Compta.ComptaGenerale.Editions.Analytiques
{
    /// <summary>
    /// Représente le module de l'édition de la balance analytique
    /// </summary>
    public class BalanceAnalytiqueModule : TypeEditionModuleBase<BalanceAnalytiqueModule, SaisieCriteresEditionBalanceAnalytique, SaisieCriteresEditionBalanceAnalytiqueView>
    {
        /// <summary>
        /// Initialise les critères par défaut
        /// </summary>
        /// <param name="criteres">L'objet critères</param>
        public override void InitializeDefaultCriteres(SaisieCriteresEditionBalanceAnalytique criteres)
        {
            CriteresEditionRules.AlimenterSaisieCriteresBalanceAnalytiqueAvecValeursParDefaut(criteres, EntreeComptaUIContext.DefaultContext.DossierId, this.InstanceFor(FournisseurDonneesEcriture.DefaultDescription), false);
        }
    }
}
