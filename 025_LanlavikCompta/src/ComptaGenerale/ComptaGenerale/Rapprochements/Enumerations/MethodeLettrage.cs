namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Enumerations
{
    /// <summary>
    /// MethodeLettrage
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
