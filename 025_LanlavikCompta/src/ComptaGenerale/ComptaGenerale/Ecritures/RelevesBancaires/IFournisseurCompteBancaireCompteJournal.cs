using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// Fournisseur des journaux et des comptes pour l'association compte bancaire / journal.
    /// </summary>
    public interface IFournisseurCompteBancaireCompteJournal
    {
        BusinessResult<IEnumerable<Journal>> ObtenirListeJournauxFiltree(JournalQueryFilter journalFiltre);

        BusinessResult<IEnumerable<Compte>> ChargerListeCompte(FiltreCompte filtreCompte);
    }
}
