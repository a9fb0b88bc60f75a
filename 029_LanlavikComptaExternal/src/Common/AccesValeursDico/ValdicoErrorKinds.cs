namespace Lanlavik.Compta.External.Common.AccesValeursDico
{
    /// <summary>
    /// Types d'erreur du service externe des valeurs des dictionnaires.
    /// </summary>
    public static class ValdicoErrorKinds
    {
        /// <summary>
        /// Un dictionnaire demandé n'a pas été trouvé.
        /// </summary>
        public static readonly int DictionnaireNonTrouve = 1;
    }
}
