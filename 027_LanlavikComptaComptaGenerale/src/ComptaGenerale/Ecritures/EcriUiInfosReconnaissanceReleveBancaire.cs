namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Eléments d'une écriture en saisie alimentés par la reconnaissance automatique d'un relevé bancaire.
    /// </summary>
    public class EcriUiInfosReconnaissanceReleveBancaire : IEcriInfosReconnaissanceReleveBancaire
    {
        /// <summary>
        /// Le libellé est alimenté
        /// </summary>
        public bool EstLibelleAlimente { get; set; }

        /// <summary>
        /// Le numéro de pièce est alimenté
        /// </summary>
        public bool EstNoPieceAlimente { get; set; }

        /// <summary>
        /// La catégorie est alimentée
        /// </summary>
        public bool EstCategorieAlimentee { get; set; }

        /// <summary>
        /// Le commentaire est alimenté
        /// </summary>
        public bool EstCommentaireAlimente { get; set; }
    }
}
