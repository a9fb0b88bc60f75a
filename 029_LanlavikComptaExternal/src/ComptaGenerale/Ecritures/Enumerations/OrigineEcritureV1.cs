namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.Enumerations
{
    /// <summary>
    /// Origine d'une écriture échangée
    /// </summary>
    public enum OrigineEcritureV1
    {
        NonRenseignee,
        Saisie,
        Ecran,
        Generee
    }
}
