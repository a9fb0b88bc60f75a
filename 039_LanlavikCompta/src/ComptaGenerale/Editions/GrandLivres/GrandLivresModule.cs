/*
 * Edition module whose default criteria are filled by CriteresEditionRules, using the dossier id
 * of the default EntreeComptaUIContext and the default ecriture data provider.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Windows;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures;

namespace Lanlavik.Compta.ComptaGenerale.Editions.GrandLivres
{
    /// <summary>
    /// Editions des grands livres des comptes.
    /// </summary>
    public class GrandLivresModule : TypeEditionModuleBase<GrandLivresModule, CriteresEditionGrandLivre, CriteresEditionGrandLivreView>
    {
        /// <summary>
        /// Nothing is returned, so callers read the defaults from the same criteria instance they
        /// passed in.
        /// </summary>
        public override void InitializeDefaultCriteres(CriteresEditionGrandLivre criteres)
        {
            // Criteres par défaut
            CriteresEditionRules.ObtenirCriteresGrandLivresParDefaut(criteres, UIContextBase<EntreeComptaUIContext>.DefaultContext.DossierId, InstanceFor(FournisseurDonneesEcriture.DefaultDescription), false);
        }
    }
}
