using System;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED
{
    /// <summary>
    /// Message où l'on reçoit l'écriture Id et le nom du fichier
    /// </summary>
    public class ContexteMessageNotificationDetachementDocument
    {
        #region Propriétés
        /// <summary>
        /// Nom du fichier
        /// </summary>
        public string NomFichier { get; set; }
        /// <summary>
        /// Écriture Id
        /// </summary>
        public Guid EcritureId { get; set; }
        #endregion Propriétés
    }
}
