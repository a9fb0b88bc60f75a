namespace Lanlavik.Compta.ComptaGenerale.Transverses.Droits
{
    /// <summary>
    /// Gestion des droits applicatifs de la Compta générale.
    /// </summary>
    public partial class ManagerDroitsComptaImpl : IManagerDroitsCompta
    {
        /// <summary>
        /// Objet permettant les locks de la instance
        /// </summary>
        private static readonly object _instanceLock = new object();
    }
}
