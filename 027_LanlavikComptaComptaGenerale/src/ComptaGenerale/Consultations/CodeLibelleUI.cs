using Lanlavik;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    /// <summary>
    /// Classe décrivant un élément associant un code à un libellé
    /// </summary>
    public class CodeLibelleUI
    {
        /// <summary>
        /// Code de l'élément
        /// </summary>
        [Key]
        public string Code { get; set; }

        /// <summary>
        /// Libellé court de l'élément
        /// </summary>
        public string LibelleCourt { get; set; }

        /// <summary>
        /// Libellé long de l'élément
        /// </summary>
        public string LibelleLong { get; set; }
    }
}
