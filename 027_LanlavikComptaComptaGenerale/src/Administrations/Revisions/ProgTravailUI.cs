using System;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions
{
    /// <summary>
    /// Classe UI permettant d'encapsuler les informations du programme de travail dans l'edition
    /// </summary>
    public class ProgTravailUI
    {
        /// <summary>
        /// Identifiant du programme de travail a faire passer à l'édition
        /// </summary>
        [Key]
        public Guid Key { get; set; }

        /// <summary>
        /// Objet de type ProgTravailDomaine
        /// </summary>
        public ProgTravailDomaine Programme { get; set; }
    }
}
