namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.MotDePasse
{
    /// <summary>
    /// Old and new password for one change, carried in MotPasseParam.Contexte.
    /// </summary>
    public class InfosChangementMotDePasse
    {
        /// <summary>
        /// Ancien mot de passe
        /// </summary>
        public string AncienMotDePasse { get; set; }

        /// <summary>
        /// Nouveau mot de passe
        /// </summary>
        public string NouveauMotDePasse { get; set; }
    }
}
