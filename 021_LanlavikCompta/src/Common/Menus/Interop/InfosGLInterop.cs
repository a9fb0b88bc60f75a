namespace Lanlavik.Compta.Common.Menus.Interop
{
    using System.Runtime.Serialization;

    /// <summary>
    /// Informations du grand livre
    /// </summary>
    [DataContract(Namespace = "")]
    public class InfosGLInterop
    {
        /// <summary>
        /// Le code du compte
        /// </summary>
        [DataMember(Order = 0)]
        public string Compte { get; set; }

        /// <summary>
        /// Code de l'exercice
        /// </summary>
        [DataMember(Order = 1)]
        public int ExoCode { get; set; }

        /// <summary>
        /// Id de la classe écriture associée au mouvement
        /// </summary>
        [DataMember(Order = 2)]
        public string ClasseEcriId { get; set; }

        /// <summary>
        /// Id du mouvement
        /// </summary>
        [DataMember(Order = 3)]
        public string MouvementId { get; set; }
    }
}
