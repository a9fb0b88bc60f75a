namespace CO.Res.Echanges.MideVo.ElreNex
{
    /// <summary>
    /// Accès aux ressources du fichier ElreNexMessages.resx.
    /// </summary>
    public static class MessagesResx
    {
        /// <summary>
        /// This prefix must match the resource names in ElreNexMessages.resx, not this class's
        /// namespace.
        /// </summary>
        private const string Namespace = "ComptaGenerale.Echanges.MideVo.ElreNex";
        private const string ResourceName = "ElreNexMessages";
        /// <summary>
        /// With the trailing dot each key becomes, e.g.,
        /// "ComptaGenerale.Echanges.MideVo.ElreNex.ElreNexMessages.MsgErreurMAJEtatDossier".
        /// </summary>
        private const string Racine = Namespace + "." + ResourceName + ".";
        
        #region Déclaration des variables publiques correspondant aux ressources textuelles du .resx
        
        /// <summary>
        /// Each field's suffix repeats its own name, so renaming an entry in the resx means
        /// changing the string here as well.
        /// </summary>
        public static readonly string ErreurSuppressionConnecteur = Racine + "ErreurSuppressionConnecteur";
        public static readonly string MsgErreursMultiplesMAJEtatDossier = Racine + "MsgErreursMultiplesMAJEtatDossier";
        public static readonly string MsgErreurMAJEtatDossier = Racine + "MsgErreurMAJEtatDossier";
        public static readonly string MsgCommunicateurErreurMAJEtatDossier = Racine + "MsgCommunicateurErreurMAJEtatDossier";
        
        #endregion
    }
}
