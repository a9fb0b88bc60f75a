using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.PublicationParametrage
{
    /// <summary>
    /// Libellé automatique publié vers ElreNex.
    /// </summary>
    public class ElreNexLibelleAuto
    {
        /// <summary>
        /// Identifiant du libellé automatique.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Libellé de la pièce.
        /// </summary>
        public string LibellePiece { get; set; }

        /// <summary>
        /// Libellé du mouvement.
        /// </summary>
        public string LibelleMouvement { get; set; }

        /// <summary>
        /// Numéro du mouvement.
        /// </summary>
        public string NumeroMouvement { get; set; }

        /// <summary>
        /// Compte des autres journaux.
        /// </summary>
        public string CompteAutresJournaux { get; set; }

        /// <summary>
        /// Compte de trésorerie.
        /// </summary>
        public string CompteTresorerie { get; set; }
    }
}
