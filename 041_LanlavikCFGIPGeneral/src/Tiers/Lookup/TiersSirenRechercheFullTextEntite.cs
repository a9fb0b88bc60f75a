using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Tiers.Lookup
{
    /// <summary>
    /// Mapping pour récupérer les propriétés nécessaire à la lookup Client.
    /// </summary>
    public class TiersSirenRechercheFullTextEntite
    {      
        [Key]
        public string Siren { get; set; }

        /// <summary>
        /// One SIRET is carried per row, alongside the SIREN that keys it.
        /// </summary>
        public string Siret { get; set; }

        public string Libelle { get; set; }

        public string CodePostal { get; set; }

        public string Ville { get; set; }

        public string Activite { get; set; }
    }
}
