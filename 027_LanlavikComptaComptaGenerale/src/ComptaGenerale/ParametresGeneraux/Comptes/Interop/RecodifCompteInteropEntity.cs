using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Interop
{
    /// <summary>
    /// Demande de recodification d'un compte venant du logiciel natif.
    /// </summary>
    [DataContract(Namespace = "")]
    public class RecodifCompteInteropEntity
    {
        /// <summary>
        /// Code du dossier
        /// </summary>
        [DataMember]
        public string Socie { get; set; }

        /// <summary>
        /// Numéro du compte d'origine
        /// </summary>
        [DataMember]
        public string CompteOrigine { get; set; }

        /// <summary>
        /// Nouveau numéro du compte
        /// </summary>
        [DataMember]
        public string CompteDestinataire { get; set; }
    }
}
