using System;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Description de version de forme gardée en cache, avec la date de sa dernière utilisation.
    /// </summary>
    public class GEFormeVersionDescriptionCache : GEFormeVersionDescription
    {
        /// <summary>
        /// Date de la dernière lecture dans le cache ; la plus ancienne est retirée la première.
        /// </summary>
        public DateTime DerniereUtilisation { get; set; }
    }
}
