using Lanlavik.Notify;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires.CtrlCoherence
{
    /// <summary>
    /// Notification du contrôle de cohérence d'un dossier (résultat métier du contrôle du dossier)
    /// </summary>
    public class NotificationCtrlCoherence : NotificationBase
    {
        /// <summary>
        /// Code du dossier contrôlé
        /// </summary>
        public string CodeDossier { get; set; }
    }
}
