namespace CO.Res.Echanges.MideVo.InvoiceSync
{
    /// <summary>
    /// Accès aux ressources du fichier Activateur.resx.
    /// </summary>
    public static class ActivateurResx
    {
        /// <summary>
        /// This prefix must match the resource names in Activateur.resx, not this class's C#
        /// namespace, which differs from it.
        /// </summary>
        private const string Namespace = "ComptaGenerale.Echanges.MideVo.InvoiceSync";
        private const string ResourceName = "Activateur";
        /// <summary>
        /// Every key is the prefix, the resx name and a dot, e.g.
        /// "ComptaGenerale.Echanges.MideVo.InvoiceSync.Activateur.RapportOK".
        /// </summary>
        private const string Racine = Namespace + "." + ResourceName + ".";
        
        #region Déclaration des variables publiques correspondant aux ressources textuelles du .resx
        
        /// <summary>
        /// The values are built by concatenation when the class initialises, so they are static
        /// readonly rather than const.
        /// </summary>
        public static readonly string ErreurDesactivation = Racine + "ErreurDesactivation";
        /// <summary>
        /// The key suffix is "Titre", not the field name, so renaming the field leaves the key
        /// unchanged.
        /// </summary>
        public static readonly string TitreRapport = Racine + "Titre";
        public static readonly string RapportOK = Racine + "RapportOK";
        public static readonly string RapportKO = Racine + "RapportKO";
        
        #endregion
    }
}
