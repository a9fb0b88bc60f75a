namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires.Enumerations
{
    using global::Lanlavik.Data;

    /// <summary>
    /// Périodicité du réglement.
    /// </summary>
    [EnumDescription("Lanlavik.Compta.ComptaGenerale.GestionEntreprises.TiersPartenaires")]
    public enum EnumPeriodiciteReglt
    {
        /// <summary>
        /// Jour.
        /// </summary>
        [EnumValueDescription("Jour", (uint)EnumPeriodiciteReglt.Jour)]
        Jour = 0,

        /// <summary>
        /// Mois.
        /// </summary>
        [EnumValueDescription("Mois", (uint)EnumPeriodiciteReglt.Mois)]
        Mois = 1,
    }
}
