using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Interop
{
    /// <summary>
    /// Paramètres de la demande de structure ou d'identifiant d'un compte venant du logiciel natif.
    /// </summary>
    [DataContract(Namespace = "")]
    public class CptInfoParamInteropEntity
    {
        /// <summary>
        /// Code du dossier
        /// </summary>
        [DataMember]
        public string CodeSocie { get; set; }

        /// <summary>
        /// Code de l'exercice
        /// </summary>
        [DataMember]
        public int CodeExo { get; set; }

        /// <summary>
        /// Numéro de compte
        /// </summary>
        [DataMember]
        public string CodeCpt { get; set; }

        /// <summary>
        /// Libellé proposé pour le compte
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }
    }
}
