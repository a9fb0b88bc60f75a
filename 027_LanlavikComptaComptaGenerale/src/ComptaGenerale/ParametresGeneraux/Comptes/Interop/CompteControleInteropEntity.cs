using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Interop
{
    /// <summary>
    /// Demande de contrôle d'un compte venant du logiciel natif, et résultat du contrôle.
    /// </summary>
    [DataContract(Namespace = "")]
    public class CompteControleInteropEntity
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
        /// Contrôle fait en saisie d'écriture
        /// </summary>
        [DataMember]
        public bool EstEnSaisieEcriture { get; set; }

        /// <summary>
        /// Création automatique permise
        /// </summary>
        [DataMember]
        public bool CreationAuto { get; set; }

        /// <summary>
        /// Création manuelle permise
        /// </summary>
        [DataMember]
        public bool CreationManuelle { get; set; }

        /// <summary>
        /// Code retour du contrôle
        /// </summary>
        [DataMember]
        public int ValeurRetour { get; set; }
    }
}
