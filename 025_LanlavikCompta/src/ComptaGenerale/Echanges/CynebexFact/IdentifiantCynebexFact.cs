namespace Lanlavik.Compta.ComptaGenerale.Echanges.CynebexFact
{
    /// <summary>
    /// Représente les infos d'identification pour un dossier. /!\ à ne pas enregistrer en base
    /// </summary>
    public class IdentifiantCynebexFact
    {
        /// <summary>
        /// Login à utiliser pour le dossier
        /// </summary>
        public string Login { get; set; }

        /// <summary>
        /// Mot de passe à utiliser pour le dossier
        /// </summary>
        public string Mdp { get; set; }
    }
}
