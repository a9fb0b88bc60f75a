using System.Collections.Generic;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    /// <summary>
    /// Représentation d'une écriture : accès à ses parties d'informations et à ses mouvements,
    /// quel que soit le support (écriture métier ou écriture en saisie).
    /// </summary>
    public interface IRepresentationEcriture
    {
        /// <summary> Donne l'écriture représentée. </summary>
        IEcriture DonnerEcriture();

        /// <summary> Donne le commentaire de l'écriture. </summary>
        IEcritureCommentaire EcritureCommentaire();

        /// <summary> Donne les informations de base de l'écriture. </summary>
        IEcritureInfosBase DonnerEcritureInfosBase();

        /// <summary> Donne les informations complémentaires de l'écriture. </summary>
        IEcritureInfosComplementaire DonnerEcritureInfosComplementaire();

        /// <summary> Donne les informations de saisie de l'écriture. </summary>
        IEcritureInfosSaisie DonnerEcritureInfosSaisie();

        /// <summary> Donne les informations de relevé bancaire de l'écriture. </summary>
        IEcriInfosReleveBancaire DonnerEcriInfosReleveBancaire();

        /// <summary> Donne les éléments de l'écriture alimentés par la reconnaissance du relevé bancaire. </summary>
        IEcriInfosReconnaissanceReleveBancaire DonnerEcriInfosReconnaissanceReleveBancaire();

        /// <summary> Crée une liste de mouvements vide. </summary>
        void CreerListeMouvement();

        /// <summary> Donne les représentations des mouvements de l'écriture. </summary>
        IEnumerable<IRepresentationMouvement> DonnerListeMouvement();

        /// <summary> Donne le nombre de mouvements de l'écriture. </summary>
        int DonnerNombreMouvement();

        /// <summary> Donne la représentation du mouvement de rang i. </summary>
        IRepresentationMouvement DonnerMouvement(int i);

        /// <summary> Donne la représentation du mouvement qui précède le mouvement courant. </summary>
        IRepresentationMouvement DonnerMouvementPrecedent(IRepresentationMouvement mouvementCourant);

        /// <summary> Ajoute un mouvement à l'écriture. </summary>
        void AjouterMouvement(IRepresentationMouvement mouvementCourant);

        /// <summary> Ajoute une erreur ou un avertissement portant sur le journal de l'écriture. </summary>
        void AjouterErreurSurJournal(BusinessResult br, int kind, BusinessViolationLevel level, string message, params object[] infos);
    }
}
