namespace Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations
{
    using Data;

    /// <summary>
    /// Etat de la période.
    /// </summary>
    [EnumDescription("ReferenceResources.CO_COMMUN.EtatPeriode")]
    public enum EtatPeriode
    {
        /// <summary>
        /// Période ouverte.
        /// </summary>
        [EnumValueDescription("Ouverte", (uint)0)]
        Ouverte = 0,

        /// <summary>
        /// Période close.
        /// </summary>
        [EnumValueDescription("Close", (uint)1)]
        Close = 1,

        /// <summary>
        /// Etat non encore déterminé (période de situation non traitée).
        /// </summary>
        [EnumValueDescription("Inconnu", (uint)2)]
        Inconnu = 2,
    }
}
