/*
 * Flags enum of lock states for a loan instalment, each a separate power-of-two bit, so states
 * combine with bitwise OR: Remboursement | Report gives 40.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Echeancier
{
    /// <summary>
    /// Enumération EnumTypeVerrouillageEcheanceEmprunt (valeurs nommées par le code).
    /// </summary>
    [Flags]
    public enum EnumTypeVerrouillageEcheanceEmprunt
    {
        /// <summary>
        /// Aucun is 0, the empty combination, and differs from AucunVerrou, bit 1; HasFlag(Aucun)
        /// returns true for any value.
        /// </summary>
        Aucun = 0,
        AucunVerrou = 1,
        AucunVerrouSaufStatut = 2,
        SeulementCapitalEtInterets = 4,
        Remboursement = 8,
        Verrouillage = 16,
        Report = 32,
        ImpossibleModifierStatut = 64,
        VerrouilleCapitalPaye = 128,
        VerrouillageManuel = 256,
        VerrouilleAjoutCapitalRestantAmortir = 512,
        Verrouillee = 1024
    }
}
