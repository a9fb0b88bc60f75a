/*
 * A journal lookup keyed by the journal's Code string. A key is turned back into a Journal by
 * InitialiserJournal, using the dossier and exercise from the lookup's filter parameters. An
 * entity gives back its Code as its key.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes;
using Lanlavik.Data;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes
{
    public class JournalIntervalleLookupModule : JournalLookupModuleBase<JournalIntervalleLookupModule, string>
    {
        protected override Journal KeyToEntity(string key)
        {
            // The filter's DossierId and ExerciceId are read on each call and passed along with
            // the code.
            return InitialiserJournal(Entity.Params.Filtres.DossierId, Entity.Params.Filtres.ExerciceId, key);
        }
        protected override string EntityToKey(Journal entity)
        {
            return entity.Code;
        }
    }
}
