using System;
using Lanlavik.Data;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Version de paramétrage affichée dans le lookup des versions
    /// </summary>
    public class UIVersion
    {
        /// <summary>
        /// Identifiant de la version
        /// </summary>
        [Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Libellé affiché de la version
        /// </summary>
        public string Libelle { get; set; }

        /// <summary>
        /// Numéro majeur
        /// </summary>
        public int? NumeroMajeur { get; set; }

        /// <summary>
        /// Numéro intermédiaire
        /// </summary>
        public int? NumeroIntermediaire { get; set; }

        /// <summary>
        /// Numéro de révision
        /// </summary>
        public int? NumeroRevision { get; set; }

        /// <summary>
        /// Identifiant du périmètre de la version
        /// </summary>
        public Guid PerimetreId { get; set; }

        /// <summary>
        /// Statut de la version
        /// </summary>
        public EnumStatutVersion Statut { get; set; }
    }
}
