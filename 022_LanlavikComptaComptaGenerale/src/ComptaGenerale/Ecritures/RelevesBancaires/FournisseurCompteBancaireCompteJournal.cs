/*
 * Implements the bank-statement supplier of journals and accounts by forwarding each request to
 * the journal or account data provider, resolved through InstanceFor.
 */
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    public class FournisseurCompteBancaireCompteJournal : BusinessDataProviderBase, IFournisseurCompteBancaireCompteJournal
    {
        private CompteBancaireCompteJournalDataProvider CompteBancaireQueryDataProvider
        {
            get { return base.InstanceFor<CompteBancaireCompteJournalDataProvider>(CompteBancaireCompteJournalDataProvider.Description); }
        }

        public BusinessResult<IEnumerable<Journal>> ObtenirListeJournauxFiltree(JournalQueryFilter journalFiltre)
        {
            // The filter is passed through unchanged to JournalDataProvider.
            return base.InstanceFor<JournalDataProvider>(JournalDataProvider.Description).ObtenirListeJournauxFiltree(journalFiltre);
        }

        public BusinessResult<IEnumerable<Compte>> ChargerListeCompte(FiltreCompte filtreCompte)
        {
            // Only the DossierId and ExerciceId of the filter are used.
            return base.InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerListeCompte(filtreCompte.DossierId, filtreCompte.ExerciceId);
        }

        public FournisseurCompteBancaireCompteJournal()
        {
        }
    }
}
