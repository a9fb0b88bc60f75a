/*
 * Data contract recording whether one category is expanded for one user id. No member carries the
 * Key attribute, so the user and category ids are its only identifiers.
 */
using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.CFGIP.Common;
using Lanlavik.Data;
using Lanlavik.ServiceModel.Streaming;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    [DataContract]
    public class EtatCategorie
    {
        [DataMember]
        public string UtilisateurId { get; set; }

        [DataMember]
        public Guid CategorieId { get; set; }

        [DataMember]
        public bool EstDepliee { get; set; }
    }
}
