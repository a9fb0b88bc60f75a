/*
 * Break criteria for an import, with Vide as 0.
 */
namespace Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.Enumerations
{
    public enum IpaTypeRuptureV1
    {
        Vide = 0,
        /// <summary>
        /// Declared before CodeJournal but valued 2; the stored numbers, not the order, count.
        /// </summary>
        LibelleEcriture = 2,
        CodeJournal = 1,
        DatePiece = 3,
        AnneeMoisPiece = 4,
        Numero = 5,
        NumeroPiece = 6,
        Mouvement = 7,
        Solde = 8,
    }
}
