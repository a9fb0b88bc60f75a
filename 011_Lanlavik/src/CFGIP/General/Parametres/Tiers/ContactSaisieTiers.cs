using System;

using System.Runtime.Serialization;

using Lanlavik.Data;

namespace Lanlavik.CFGIP.General.Parametres.Tiers
{
    /// <summary>
    /// Classe qui gère le contact
    /// </summary>
    [DataContract]
    public class ContactSaisieTiers
    {
        #region Propriétés

        /// <summary>
        /// Id du contact (code du contact en base = GUID)
        /// </summary>
        [DataMember]
        [Key]
        public Guid Id
        {
            // Guid.Empty when never assigned.
            get;
            set;
        }

        /// <summary>
        /// Nom du contact
        /// </summary>
        [DataMember]
        public string Nom
        {
            // Free text, so it may be null.
            get;
            set;
        }

        /// <summary>
        /// Prénom du contact
        /// </summary>
        [DataMember]
        public string Prenom
        {
            get;
            set;
        }
        #endregion
    }
}
