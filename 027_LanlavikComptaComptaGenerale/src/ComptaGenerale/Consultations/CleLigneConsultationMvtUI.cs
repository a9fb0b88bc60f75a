using Lanlavik.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    /// <summary>
    /// Classe décrivant la clé des lignes d'une consultation de mouvement
    /// </summary>
    public class CleLigneConsultationMvtUI
    {
        /// <summary>
        /// Identifiant unique de la ligne
        /// </summary>
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Ordre de la ligne
        /// </summary>
        [Key]
        public int? Ordre { get; set; }
    }
}
