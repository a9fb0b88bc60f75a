namespace Lanlavik.Compta.External.Common
{
    /// <summary>
    /// Types d'erreur du service externe des domaines.
    /// </summary>
    public static class DomaineErrorKind
    {
        /// <summary>
        /// Les informations du domaine n'ont pu être récupérées.
        /// </summary>
        public static readonly int ErreurRecuperationDomaine = 1;
    }
}
