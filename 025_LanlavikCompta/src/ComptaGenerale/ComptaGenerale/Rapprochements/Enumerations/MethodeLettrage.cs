namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations
{
    /// <summary>
    /// Enumération MethodeLettrage (valeurs nommées par le code).
    /// </summary>
    public enum MethodeLettrage
    {
        ParMontant,
        ParReference,
        Aucune,
        ParAffectation,
        Detaille,
        ParNoPiece,
        ParNumero,
        ParSolde,
        Aucun,
        INCONNU,
        ParNumeroLettrage,
        CompteSolde
    }
}
