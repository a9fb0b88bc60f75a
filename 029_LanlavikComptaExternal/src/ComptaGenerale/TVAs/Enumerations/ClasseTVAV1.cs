namespace Lanlavik.Compta.External.ComptaGenerale.TVAs.Enumerations
{
    /// <summary>
    /// Classe d'une TVA
    /// </summary>
    public enum ClasseTVAV1
    {
        /// <summary>
        /// TVA visée (au crédit et au débit)
        /// </summary>
        TVAVisee,

        /// <summary>
        /// TVA sur immobilisation
        /// </summary>
        TVAImmobilisation,

        /// <summary>
        /// TVA non calculée
        /// </summary>
        PasCalcule
    }
}
