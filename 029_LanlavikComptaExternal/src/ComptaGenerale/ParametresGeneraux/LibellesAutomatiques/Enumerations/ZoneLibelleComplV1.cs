/*
 * Values for LibelleComplementaireV1.Zone, the zone of a complementary label.
 */
namespace Lanlavik.Compta.External.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques.Enumerations
{
    /// <summary>
    /// Zone d'un libellé complémentaire
    /// </summary>
    public enum ZoneLibelleComplV1
    {
        /// <summary>
        /// Members have implicit values from 0 here to 6 at LibUtilisateur, so reordering them
        /// changes their numbers.
        /// </summary>
        Libelle,
        Reference,
        Referenciel,
        CompteImputation,
        EcheanceSolde,
        LibTotalisation,
        LibUtilisateur
    }
}
