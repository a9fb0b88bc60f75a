namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.ConnaissanceHistorique
{
    /// <summary>
    /// Écriture de la connaissance historique envoyée à ElreNex.
    /// </summary>
    public class EcritureDto
    {
        /// <summary>
        /// Date de la pièce (aaaa-mm-jj), vide si absente.
        /// </summary>
        public string DatePiece { get; set; }

        /// <summary>
        /// Code du journal.
        /// </summary>
        public string CodeJournal { get; set; }

        /// <summary>
        /// Libellé de l'écriture.
        /// </summary>
        public string LibelleContrepartie { get; set; }

        /// <summary>
        /// Compte de contrepartie.
        /// </summary>
        public string CompteContrepartie { get; set; }

        /// <summary>
        /// Mouvements de l'écriture.
        /// </summary>
        public MouvementDto[] ListeMouvement { get; set; }
    }
}
