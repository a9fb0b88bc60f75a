/*
 * A journal lookup keyed by the journal's Guid Id. A key is loaded with
 * JournalDataProvider.ChargerJournal within the dossier and exercise from the filter parameters.
 * An entity maps back to its Id.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
using Lanlavik.Data;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes
{
    public class JournalLookupModule : JournalLookupModuleBase<JournalLookupModule, System.Guid>
    {
        protected override Journal KeyToEntity(System.Guid key)
        {
            var result = JournalDataProvider.ChargerJournal(Entity.Params.Filtres.DossierId, Entity.Params.Filtres.ExerciceId, key);
            // The result goes to CheckBusinessResult before it is read, and a failed load returns
            // null instead of a journal.
            CheckBusinessResult(result);
            if (result.IsSuccess)
            {
                return result.Value;
            }
            return null;
        }
        protected override System.Guid EntityToKey(Journal entity)
        {
            return entity.Id;
        }
    }
}
