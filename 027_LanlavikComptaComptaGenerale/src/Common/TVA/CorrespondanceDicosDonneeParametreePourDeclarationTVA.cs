using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Common.TVA
{
    /// <summary>
    /// Correspondance entre les paramètres transition ECP issus des Dicos et les données Compta
    /// </summary>
    public class CorrespondanceDicosDonneeParametreePourDeclarationTVA : CorrespondanceDicosDonneeParametreeBase
    {
        /// <summary>
        /// Nom de section des paramètres CA12
        /// </summary>
        /// <remarks>Identifiant : 145</remarks>
        public List<string> DicosCA12 { get; set; }

        /// <summary>
        /// Nom de section des paramètres CA12 en clos
        /// </summary>
        /// <remarks>Identifiant : 151</remarks>
        public List<string> DicosCA12Clos { get; set; }

        /// <summary>
        /// Nom de section des paramètres CA12A (CA12 acomptes)
        /// </summary>
        /// <remarks>Identifiant : 200</remarks>
        public List<string> DicosCA12A { get; set; }

        /// <summary>
        /// Nom de section des paramètres CA12A en clos (CA12 acomptes)
        /// </summary>
        /// <remarks>Identifiant : 201</remarks>
        public List<string> DicosCA12AClos { get; set; }

        /// <summary>
        /// Nom de section des paramètres CA3
        /// </summary>
        /// <remarks>Identifiant : 4</remarks>
        public List<string> DicosCA3 { get; set; }

        /// <summary>
        /// Nom de section des paramètres CA3 en clos
        /// </summary>
        /// <remarks>Identifiant : 5</remarks>
        public List<string> DicosCA3Clos { get; set; }
    }
}
