/*
 * Adds no members, so it keeps the movement-entry rules it inherits unchanged.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures
{
    public class SaisieSurPieceMouvementRules : SaisieEcrituresMvtRulesBase
    {
    }
}
