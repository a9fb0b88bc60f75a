using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Interop
{
    /// <summary>
    /// Demande des bornes du plan comptable d'un dossier venant du logiciel natif.
    /// </summary>
    [DataContract(Namespace = "")]
    public class CompteBorneInteropEntity
    {
        /// <summary>
        /// Code du dossier
        /// </summary>
        [DataMember]
        public string CodeDossier { get; set; }

        /// <summary>
        /// Code de l'exercice
        /// </summary>
        [DataMember]
        public int Exo { get; set; }

        /// <summary>
        /// Premier compte du plan
        /// </summary>
        [DataMember]
        public string CptDebut { get; set; }

        /// <summary>
        /// Dernier compte du plan
        /// </summary>
        [DataMember]
        public string CptFin { get; set; }
    }
}
