namespace Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers.MotDePasse
{
    /// <summary>
    /// Rules for a password change together with its context. TailleMotDePasse is nullable, so
    /// callers must tell an unset minimum apart from a value of zero.
    /// </summary>
    public class MotPasseParam
    {
        /// <summary>
        /// Indique si l'ancien mot de passe du dossier doit être demandé ou pas à l'utilisateur
        /// </summary>
        public bool AfficheAncienMotDePasse { get; set; }

        /// <summary>
        /// Indique si un utilisateur peut saisir un mot de passe vide
        /// </summary>
        public bool AutoriseMotDePasseVide { get; set; }

        /// <summary>
        /// Taille minimale du mot de passe
        /// </summary>
        public int? TailleMotDePasse { get; set; }

        /// <summary>
        /// Informations sur les changement de mot de passe à réaliser
        /// </summary>
        public InfosChangementMotDePasse Contexte { get; set; }
        
        /// <summary>
        /// Indique si le mot de passe doit être fort ou non
        /// </summary>
        public bool GestionMotPasseFort { get; set; }
    }
}
