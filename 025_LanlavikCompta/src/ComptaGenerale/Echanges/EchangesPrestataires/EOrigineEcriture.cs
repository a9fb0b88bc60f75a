namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Origine d'une écriture échangée au format COFTW.
    /// </summary>
    public enum EOrigineEcriture
    {
        /// <summary>
        /// Écriture comptable.
        /// </summary>
        Comptable
    }
}
