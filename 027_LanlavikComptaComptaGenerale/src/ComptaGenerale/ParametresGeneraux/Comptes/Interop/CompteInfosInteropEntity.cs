using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Interop
{
    /// <summary>
    /// Demande des informations d'un compte venant du logiciel natif, complétée en retour.
    /// </summary>
    [DataContract(Namespace = "")]
    public class CompteInfosInteropEntity
    {
        /// <summary>
        /// Code du dossier
        /// </summary>
        [DataMember]
        public string Socie { get; set; }

        /// <summary>
        /// Code de l'exercice
        /// </summary>
        [DataMember]
        public int Exo { get; set; }

        /// <summary>
        /// Numéro de compte
        /// </summary>
        [DataMember]
        public string Cpt { get; set; }

        /// <summary>
        /// Libellé du compte
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Type du compte ("ge", "au" ou "ce")
        /// </summary>
        [DataMember]
        public string TypeCpt { get; set; }

        /// <summary>
        /// Saisie de la quantité 1
        /// </summary>
        [DataMember]
        public bool Qt1a { get; set; }

        /// <summary>
        /// Libellé de la quantité 1
        /// </summary>
        [DataMember]
        public string LibelleQt1 { get; set; }

        /// <summary>
        /// Unité de la quantité 1
        /// </summary>
        [DataMember]
        public string UniteQt1 { get; set; }

        /// <summary>
        /// Code de la TVA par défaut
        /// </summary>
        [DataMember]
        public string CodeTVA { get; set; }
    }
}
