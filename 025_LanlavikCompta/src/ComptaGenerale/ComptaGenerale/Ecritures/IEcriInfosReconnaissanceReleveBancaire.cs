namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Eléments d'une écriture alimentés par la reconnaissance automatique d'un relevé bancaire.
    /// </summary>
    public interface IEcriInfosReconnaissanceReleveBancaire
    {
        /// <summary> Le libellé est alimenté. </summary>
        bool EstLibelleAlimente { get; set; }

        /// <summary> Le numéro de pièce est alimenté. </summary>
        bool EstNoPieceAlimente { get; set; }

        /// <summary> La catégorie est alimentée. </summary>
        bool EstCategorieAlimentee { get; set; }

        /// <summary> Le commentaire est alimenté. </summary>
        bool EstCommentaireAlimente { get; set; }
    }
}
