/*
 * Flags naming the parts of a loan to load. Each member is a separate bit, so parts combine with
 * OR: DescriptionEmprunt | Echeancier gives 4097. CriteresDeBase is 0, the empty combination, and
 * HasFlag(CriteresDeBase) is true for any value.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Parties d'un emprunt à charger (critères étendus), combinables.
    /// </summary>
    [Flags]
    public enum EnumCriteresEtendueEmprunt
    {
        /// <summary>
        /// Critères de base seuls
        /// </summary>
        CriteresDeBase = 0,
        DescriptionEmprunt = 1,
        CriteresCalculEcheancier = 2,
        CriteresRemboursement = 4,
        AssuranceEmprunt = 8,
        AutresFraisEmprunt = 16,
        ComplementsEcheances = 32,
        DeblocagesCapitalEmprunt = 64,
        PalierEmprunt = 128,
        TauxAssuranceEmprunt = 256,
        TauxAutresFraisEmprunt = 512,
        TauxInteretEmprunt = 1024,
        EcheanceEmpruntComptable = 2048,
        Echeancier = 4096,
        Analytique = 8192,
        DATE_EXIGIBILITE_CAPITAL = 16384,
        DATE_EXIGIBILITE_INT = 32768,
        InfosComplementaires = 65536,
        TAUX = 131072,
        TYPE_REMB = 262144,
        CriteresEmprunt = 524288,
        CriteresEtendus = 1048576,
        Generation = 2097152,
        InteretsCourus = 4194304,
        SaisieEmpruntEdition = 8388608,
        SaisieEmprunts = 16777216,
        /// <summary>
        /// TousCriteres, 67108863, equals 2^26 - 1, the sum of all 26 bits from 1 to 33554432. A
        /// new flag at 67108864 would lie outside it unless TousCriteres were raised to match.
        /// </summary>
        TauxInteretsformulaires = 33554432,

        /// <summary>
        /// Tous les critères
        /// </summary>
        TousCriteres = 67108863
    }
}
