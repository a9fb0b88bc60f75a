/*
 * Names the break criteria an import can use. Members are numbered implicitly from 0 in
 * declaration order, so inserting one shifts the numbers of those after it.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations
{
    /// <summary>
    /// Critère de rupture d'un import paramétrable.
    /// </summary>
    public enum TypeRupture
    {
        /// <summary>
        /// Aucune is 0, so any unset TypeRupture holds it.
        /// </summary>
        Aucune,
        Numero,
        Vide,
        LibelleEcriture,
        Mouvement,
        NumeroPiece,
        Solde,
        AnneeMoisPiece,
        CodeJournal,
        DatePiece,
        DateMois,
        Devise,
        Jour,
        Piece,
        Date,
        IndicateurSolde,
        Libelle,
        Mois,
        RuptureSolde
    }
}
