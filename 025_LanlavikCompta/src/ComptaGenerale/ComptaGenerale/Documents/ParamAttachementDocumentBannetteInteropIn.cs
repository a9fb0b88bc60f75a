using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents
{
    /// <summary>
    /// Paramètres d'attachement de documents de la bannette à une entité
    /// </summary>
    public class ParamAttachementDocumentBannetteInteropIn
    {
        #region Attributs

        /// <summary>
        /// Identifiant de l'entité à laquelle les documents sont attachés
        /// </summary>
        public Guid EntiteId { get; set; }

        /// <summary>
        /// Liste des identifiants des documents à attacher
        /// </summary>
        public List<Guid> ListeDocumentId { get; set; }

        #endregion
    }
}
