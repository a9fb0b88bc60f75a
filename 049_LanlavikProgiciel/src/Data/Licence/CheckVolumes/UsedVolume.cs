namespace Lanlavik.Progiciel.Data.Licence.CheckVolumes
{
    /// <summary>
    /// Volume consommé d'une licence, rapporté à la quantité achetée.
    /// </summary>
    public class UsedVolume
    {
        /// <summary>
        /// Code du volume.
        /// </summary>
        public string Code { get; set; }

        /// <summary>
        /// Quantité consommée.
        /// </summary>
        public double Used { get; set; }

        /// <summary>
        /// Quantité achetée.
        /// </summary>
        public double Purchased { get; set; }
    }
}
