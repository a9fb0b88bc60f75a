using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents
{
    /// <summary>
    /// Classe définissant les documents de la bannette à ajouter et à supprimer
    /// </summary>
    [DataContract]
    public class ListeDocumentBannetteATraiter
    {
        #region Attributs

        /// <summary>
        /// Liste des documents à ajouter
        /// </summary>
        [DataMember]
        public List<DocumentBannette> ListeDocumentBannetteAAjouter { get; set; }

        /// <summary>
        /// Liste des identifiants des documents à supprimer
        /// </summary>
        [DataMember]
        public List<Guid> ListeDocumentBannetteIdASupprimer { get; set; }

        #endregion
    }
}
