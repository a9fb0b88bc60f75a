namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations
{
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;

    /// <summary>
    /// Types des messages de notification de la GED, lus comme des <see cref="TypeMessageNotification"/>.
    /// </summary>
    public enum TypeMessageGedNotification : long
    {
        /// <summary>
        /// Mise à jour de la liste des documents de la bannette attachés à une écriture
        /// (le message d'attachement de document envoyé par la page de la bannette).
        /// </summary>
        MiseAJourAttachementListeDocumentBannette = (long)TypeMessageNotification.AttachementDocument
    }
}
