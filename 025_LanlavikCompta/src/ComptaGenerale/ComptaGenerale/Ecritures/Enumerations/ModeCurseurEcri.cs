namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Zone de positionnement du curseur en saisie d'écritures.
    /// </summary>
    public enum ModeCurseurEcri
    {
        CptContrepartie,
        DatePiece,
        Journal,
        NoPiece,
        RetourSurZoneSaisissable
    }
}
