/*
 * Lists fourteen zones a complementary label can feed, numbered implicitly from Reference (0) to
 * Taux (13); inserting a member renumbers those after it.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations
{
    /// <summary>
    /// Zone alimentée par un libellé complémentaire.
    /// </summary>
    public enum ZoneLibelleCompl
    {
        Reference,
        Referenciel,
        Montant,
        CompteImputation,
        EcheanceSolde,
        LibTotalisation,
        LibUtilisateur,
        Libelle,
        LibelleMouvement,
        NumeroMouvement,
        NumeroPiece,
        Quantite1,
        Quantite2,
        Taux
    }
}
