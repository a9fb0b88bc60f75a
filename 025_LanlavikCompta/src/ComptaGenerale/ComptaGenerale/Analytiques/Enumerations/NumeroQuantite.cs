/*
 * Numbers of the analytic quantities, from 1 to 20.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations
{
    /// <summary>
    /// Numéro d'une quantité analytique (de 1 à 20).
    /// </summary>
    public enum NumeroQuantite
    {
        /// <summary>
        /// Starting at 1 leaves 0 unnamed, so default(NumeroQuantite) matches no member; counting
        /// on makes v20 equal 20.
        /// </summary>
        v1 = 1,
        v2,
        v3,
        v4,
        v5,
        v6,
        v7,
        v8,
        v9,
        v10,
        v11,
        v12,
        v13,
        v14,
        v15,
        v16,
        v17,
        v18,
        v19,
        v20
    }
}
