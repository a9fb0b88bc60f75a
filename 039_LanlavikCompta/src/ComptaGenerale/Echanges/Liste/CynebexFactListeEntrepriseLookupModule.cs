/*
 * Offers the companies held in Params.Entity.ListeEntreprise as a lookup, matching them by their
 * IdEntreprise string and showing NomEntreprise as their text.
 */
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Lookups;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Liste
{
    public class CynebexFactListeEntrepriseLookupModule : UICustomLookupModule<CynebexFactListeEntrepriseLookupModule, EntrepriseCynebexFact, string, EntrepriseCynebexFactLookupParams>
    {
        protected override EntrepriseCynebexFact KeyToEntity(string key)
        {
            // Uses ordinal, case-sensitive string comparison, and returns null when no company has
            // this key.
            return Params.Entity.ListeEntreprise.FirstOrDefault(entreprise => entreprise.IdEntreprise.Equals(key));
        }

        protected override IEnumerable<EntrepriseCynebexFact> LoadEntities()
        {
            // Copies into a new list, so later changes to this list leave ListeEntreprise
            // unchanged, though both hold the same company objects.
            List<EntrepriseCynebexFact> source = new List<EntrepriseCynebexFact>();
            source.AddRange(Params.Entity.ListeEntreprise);
            return source;
        }

        protected override string ViewToText(EntityViewBase<EntrepriseCynebexFact> view)
        {
            return view.Entity.NomEntreprise;
        }
    }
}
