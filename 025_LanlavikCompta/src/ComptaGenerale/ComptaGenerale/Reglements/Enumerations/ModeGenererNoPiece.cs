namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations
{
    /// <summary>
    /// ModeGenererNoPiece
    /// </summary>
    public enum ModeGenererNoPiece
    {
        ApartirDernierUtilise,
        ApartirNumeroEcheance,
        ApartirNumeroMvt,
        NoIdentifiant
    }
}
