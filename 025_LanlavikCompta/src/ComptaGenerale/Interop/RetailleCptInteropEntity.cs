using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Interop
{
    /// <summary>
    /// Account size settings exchanged with other software for one folder.
    /// </summary>
    [DataContract(Namespace = "")]
    public class RetailleCptInteropEntity
    {
        /// <summary>
        /// Taille des comptes
        /// </summary>
        [DataMember]
        public int TailleCpt { get; set; }
        /// <summary>
        /// Code du dossier
        /// </summary>
        [DataMember]
        public string CodeDossier { get; set; }

        /// <summary>
        /// Détermine si le dossier est un dossier facturant
        /// </summary>
        [DataMember]
        public bool EstDossierFacturant { get; set; }
    }
}
