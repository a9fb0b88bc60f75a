using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions
{
    /// <summary>
    /// A worksheet row in the distribution screen.
    /// </summary>
    public class FeuilTrvDiffusionUI
    {
        public bool Actif { get; set; }
        public string Code { get; set; }
        /// <summary>
        /// Not nullable, unlike in ProgTrvDiffusionUI, so a missing date reads as
        /// DateTime.MinValue.
        /// </summary>
        public DateTime DateMAJ { get; set; }
        /// <summary>
        /// Identifiant technique
        /// </summary>
        [Key]
        public Guid Id { get; set; }
        /// <summary>
        /// Identifiant fonctionnel contient la version la plus récente de l'objet
        /// </summary>
        public Guid IdFonctionnel { get; set; }
        public string Libelle { get; set; }
        public Guid PerimetreId { get; set; }
        /// <summary>
        /// Definition du type de la feuille de travail 
        /// </summary>
        public TypeFeuilTrv TypeFeuille { get; set; }
    }
}
