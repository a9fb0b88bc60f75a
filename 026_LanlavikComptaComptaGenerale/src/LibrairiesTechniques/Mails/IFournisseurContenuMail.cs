namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Mails
{
    /// <summary>
    /// Interface des fournisseurs du contenu des mails
    /// </summary>
    public interface IFournisseurContenuMail
    {
        /// <summary>
        /// Fournir le corps du mail
        /// </summary>
        /// <returns></returns>
        string DonnerCorps();

        /// <summary>
        /// Fournir le sujet du mail
        /// </summary>
        /// <returns></returns>
        string DonnerSujet();
    }
}
