using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Harmonisation
{
    /// <summary>
    /// Journal tel qu'il est envoyé à ElreNex.
    /// </summary>
    public class ElreNexJournal : IElreNexEntite
    {
        /// <summary>
        /// Identifiant du journal.
        /// </summary>
        public Guid JournalId { get; set; }
    }
}
