using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Data.FormatState;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations
{
    /// <summary>
    /// Module de consultation qui héberge les commentaires des comptes (balance, grand livre).
    /// </summary>
    public interface ICtrlCommentaire
    {
        /// <summary>
        /// Etat de mise en forme du contrôle des commentaires.
        /// </summary>
        ContentControlFormatState CtrlFormatState();

        /// <summary>
        /// Nom de l'état de mise en forme des commentaires.
        /// </summary>
        string DonneNomFormatStateCommmentaire();

        /// <summary>
        /// Indique si le déplacement d'un commentaire est autorisé.
        /// </summary>
        bool ControlerDeplacementCommentaireAutorise();

        /// <summary>
        /// Période de travail P-1 de la consultation.
        /// </summary>
        PeriodeTravail DonnerPeriodePmoins1();
    }
}
