using System.Runtime.Serialization;

namespace Lanlavik.CFGIP.General.CTI
{
    /// <summary>
    /// ParametrageCTI
    /// </summary>
    [DataContract]
    public class ParametrageCTI
    {
        #region Fournisseur
        /// <summary>
        /// fournisseur cti choisi dans les préférences de l'utilisateur 
        /// </summary>
        [DataMember(Name = "A")]
        public FournisseurCTI Fournisseur { get; set; }
        #endregion Fournisseur

        #region Protocole
        /// <summary>
        /// Indique le protocole CTI choisi par l'utilisateur 
        /// </summary>
        [DataMember(Name = "B")]
        public ProtocoleCTI Protocole { get; set; }
        #endregion Protocole
    }
}
