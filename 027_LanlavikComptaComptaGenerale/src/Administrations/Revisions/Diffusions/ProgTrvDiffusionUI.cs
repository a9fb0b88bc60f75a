/*
 * Describes one row: an active flag, a code, a label, a Guid Id marked as Key, and a perimeter
 * Guid.
 */
using System;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions
{
    public class ProgTrvDiffusionUI
    {
        public bool Actif { get; set; }
        public string Code { get; set; }
        /// <summary>
        /// DateMAJ is nullable here, so a row may carry no date at all.
        /// </summary>
        public DateTime? DateMAJ { get; set; }
        /// <summary>
        /// Identifiant technique
        /// </summary>
        [Key]
        public Guid Id { get; set; }        
        public string Libelle { get; set; }
        /// <summary>
        /// Identifiant du périmètre
        /// </summary>
        public Guid PerimetreId { get; set; }
    }
}
