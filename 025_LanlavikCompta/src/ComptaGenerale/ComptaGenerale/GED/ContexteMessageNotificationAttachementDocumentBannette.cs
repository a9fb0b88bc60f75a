using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED
{
    /// <summary>
    /// Message constitué d'une entité GED et d'un ensemble de documents
    /// </summary>
    public class ContexteMessageNotificationAttachementDocumentBannette
    {
        #region Propriétés
        /// <summary>
        /// Entité Id
        /// </summary>
        public Guid EntiteId { get; set; }
        /// <summary>
        /// Document Id
        /// </summary>
        public List<Guid> ListeDocumentId { get; set; }
        #endregion Propriétés
    }
}
