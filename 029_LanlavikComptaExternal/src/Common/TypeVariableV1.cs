/*
 * Lists the variable types that VariableV1 and StructureVariableV1 carry in their TypeVariable
 * property.
 */
namespace Lanlavik.Compta.External.Common
{
    /// <summary>
    /// Type d'une variable de dictionnaire
    /// </summary>
    public enum TypeVariableV1
    {
        /// <summary>
        /// As the first member, this is the default value of an unset TypeVariable.
        /// </summary>
        Aucun,
        Logique,
        Numerique,
        Montant,
        Alphanumerique,
        Date,
        Periode,
        SousDivision,
        N,
        M,
        S,
        Dt,
        Do,
        W,
        L
    }
}
