namespace Lanlavik.Compta.ComptaGenerale.Production
{
    /// <summary>
    /// Codes du type d'écritures comptables d'une demande de travail (<see cref="DemandeTravail.TypeEcritures"/>).
    /// </summary>
    public static class TypeEcriture
    {
        /// <summary>
        /// Ecritures de caisse portable.
        /// </summary>
        public const string TypeCaissePortable = "CP";

        /// <summary>
        /// Opérations diverses.
        /// </summary>
        public const string TypeOD = "OD";

        /// <summary>
        /// Ecritures de type OP.
        /// </summary>
        public const string TypeOP = "OP";
    }
}
