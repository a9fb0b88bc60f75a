/*
 * Each member except Aucun is a distinct power of two, one bit per part of a state.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations
{
    /// <summary>
    /// Parties d'un état à charger ; elles se combinent.
    /// </summary>
    [Flags]
    public enum NiveauContenuEtat
    {
        /// <summary>
        /// InfosEtat | Conditions gives 5; HasFlag(Aucun) is always true, so test for no part with
        /// == Aucun instead.
        /// </summary>
        Aucun = 0,
        InfosEtat = 1,
        Formes = 2,
        Conditions = 4,
        Notes = 8,
        Caracteristiques = 16,
        Historiques = 32,
        Generation = 64,
        Versions = 128,
        Composition = 256,
        eStructure = 512,
        eReferenceExterne = 1024,
        eReferenceGed = 2048
    }
}
