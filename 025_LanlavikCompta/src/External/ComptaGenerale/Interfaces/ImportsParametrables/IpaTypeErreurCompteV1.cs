/*
 * Account errors an import can report, with None as 0 for no error and codes up to 8.
 */
namespace Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables
{
    public enum IpaTypeErreurCompteV1
    {
        None = 0,
        IntervalleInvalide = 1,
        InexistantCreationNonAutorisee = 2,
        CentralisateurOuRadicalIncorrect = 3,
        /// <summary>
        /// ErreurInconnue keeps 4, between specific cases, so codes are not ordered by kind.
        /// </summary>
        ErreurInconnue = 4,
        AucunCompteCentralisateur = 5,
        AucunCompteCentralisateurPassage = 6,
        CompteCentralisateurIncoherenceTypeCompte = 7,
        CompteIntrouvableAuDossier = 8
    }
}
