/*
 * Returns the journal account link for a bank account, keeping each link in a cache keyed by bank
 * account id and scoped to ObjectScope.Context. On a cache miss it fetches the link through
 * CompteBancaireCompteJournalRule and stores it only when the fetch succeeded. InvaliderDonnees
 * empties that cache and marks it Empty, so the next lookup fetches again.
 */
using System;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Journaux;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    /// <summary>
    /// XO13CompteBancaireCompteJournalDataProvider
    /// </summary>
    public class CompteBancaireCompteJournalDataProvider : BusinessDataProviderBase
    {
        #region Constructor
        static CacheDescription<Guid, CompteBancaireCompteJournal> _cacheDescription = new CacheDescription<Guid, CompteBancaireCompteJournal>(ObjectScope.Context);
        #endregion

        #region Properties
        public static new BusinessDataProviderDescription<CompteBancaireCompteJournalDataProvider> Description
        {
            get { return _description; }
        }
        private static BusinessDataProviderDescription<CompteBancaireCompteJournalDataProvider> _description = new BusinessDataProviderDescription<CompteBancaireCompteJournalDataProvider>(ObjectScope.Context);

        private Cache<Guid, CompteBancaireCompteJournal> CacheDescirption
        {
            get { return InstanceFor(_cacheDescription); }
        }
        #endregion

        #region Methods
        public BusinessResult<CompteBancaireCompteJournal> ObtientCompteBancaireCompteJournal(Guid compteBancaireId, Guid dossierId, Guid exerciceId)
        {
            var result = new BusinessResult<CompteBancaireCompteJournal>();

            // The rule is only called on a miss, so a link already cached for this bank account is
            // returned without going back to the rule.
            if (!CacheDescirption.ContainsByTechnicalKey(compteBancaireId))
            {
                result = Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Journaux.CompteBancaireCompteJournalRule.
                        RecupererCompteJournal(compteBancaireId, dossierId, exerciceId, new FournisseurCompteBancaireCompteJournal());
                
                if (result.IsSuccess)
                {
                    CacheDescirption.Add(result.Value);
                }
            }

            // Value is always read back from the cache, even right after a fetch, while any errors
            // merged from the rule stay in result.
            result.Value = CacheDescirption.GetByTechnicalKey(compteBancaireId);
            return result;
        }

        public void InvaliderDonnees()
        {
            CacheDescirption.Clear();
            CacheDescirption.State = CacheState.Empty;
        }
        #endregion
    }
}
