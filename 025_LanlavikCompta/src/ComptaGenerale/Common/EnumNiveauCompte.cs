/*
 * Levels of an account, fifteen members numbered in declaration order from 0 (Detail) to 14
 * (Standard).
 */
namespace Lanlavik.Compta.ComptaGenerale.Common
{
    /// <summary>
    /// Niveau d'un compte dans le plan.
    /// </summary>
    public enum EnumNiveauCompte
    {
        /// <summary>
        /// Detail is 0, so it is the default value of this type.
        /// </summary>
        Detail,
        Niveau,
        Radical,
        Compte,
        NiveauRadicalEmprunt,
        RadicalContrat,
        Racine,
        CompteContrat,
        NiveauCompteEmprunt,
        Auxiliaire,
        CompteFils,
        CompteCentralisateur,
        Principal,
        RadicalGroupe,
        Standard
    }
}
