namespace Lanlavik.Progiciel.Data.Licence
{
    /// <summary>
    /// Volume acheté d'une licence (nombre de dossiers, de salariés...).
    /// </summary>
    public class Volume
    {
        /// <summary>
        /// Code du volume.
        /// </summary>
        public string Code { get; internal set; }

        /// <summary>
        /// Quantité achetée.
        /// </summary>
        public double Value { get; internal set; }
    }
}
