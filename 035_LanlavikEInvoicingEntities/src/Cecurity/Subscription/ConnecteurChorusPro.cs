using System.Runtime.Serialization;

namespace Lanlavik.EInvoicing.Entities.Cecurity.Subscription
{
    /// <summary>Informations sur le Connecteur Chorus Pro pour cecurity</summary>
    [DataContract]
    public class ConnecteurChorusPro
    {
        /// <summary>Identifiant technique Chorus Pro</summary>
        [DataMember]
        public string IdentifiantTechnique { get; set; }

        /// <summary>Mot de passe</summary>
        [DataMember]
        public string MotDePasse { get; set; }
    }
}
