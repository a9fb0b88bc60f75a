using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Harmonisation
{
    /// <summary>
    /// Code TVA tel qu'il est envoyé à ElreNex.
    /// </summary>
    public class ElreNexTVA : IElreNexEntite
    {
        /// <summary>
        /// Identifiant du code TVA.
        /// </summary>
        public Guid TVAId { get; set; }
    }
}
