using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// Fournisseur des journaux et des comptes pour le lien entre compte bancaire, compte et journal.
    /// </summary>
    public interface IFournisseurCompteBancaireCompteJournal
    {
        /// <summary>
        /// Journaux répondant au filtre.
        /// </summary>
        BusinessResult<IEnumerable<Journal>> ObtenirListeJournauxFiltree(JournalQueryFilter journalFiltre);

        /// <summary>
        /// Comptes répondant au filtre.
        /// </summary>
        BusinessResult<IEnumerable<Compte>> ChargerListeCompte(FiltreCompte filtreCompte);
    }
}
