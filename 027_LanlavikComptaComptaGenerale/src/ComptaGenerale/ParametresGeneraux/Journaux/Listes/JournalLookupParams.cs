/*
 * Serializable options for a journal lookup: whether codes that do not exist may be typed or
 * created automatically, the Etalon switch required by IEtalonLookupParams, the journal filter,
 * and whether the type and class filters are non-blocking.
 */
using System.Runtime.Serialization;
using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Listes;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux.Listes
{
    [DataContract]
    public class JournalLookupParams : IEtalonLookupParams
    {
        [DataMember]
        public bool AutoriseSaisieInexistant { get; set; }

        #region IEtalonLookupParams
        [DataMember]
        public bool ActiverGestionEtalon { get; set; }
        #endregion

        [DataMember]
        public bool AutoriseCreationAutomatique { get; set; }

        [DataMember]
        public JournalQueryFilter Filtres { get; set; }

        [DataMember]
        public bool EstFiltreTypeJournalNonBloquant { get; set; }

        [DataMember]
        public bool EstFiltreClasseJournalNonBloquant { get; set; }
    }
}
