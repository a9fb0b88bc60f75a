using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Interop
{
    /// <summary>
    /// Demande d'ouverture de la liste des comptes venant du logiciel natif, et comptes choisis en retour.
    /// </summary>
    [DataContract(Namespace = "")]
    public class CompteListeInteropEntity
    {
        /// <summary>
        /// Compte(s) présélectionné(s) puis choisi(s), séparés par ';' en multi-sélection
        /// </summary>
        [DataMember]
        public string Cpt { get; set; }

        /// <summary>
        /// Sélection de plusieurs comptes
        /// </summary>
        [DataMember]
        public bool EstMultiSelection { get; set; }

        /// <summary>
        /// Code de l'exercice
        /// </summary>
        [DataMember]
        public int Exo { get; set; }

        /// <summary>
        /// Liste des comptes du dossier étalon
        /// </summary>
        [DataMember]
        public bool Etalon { get; set; }

        /// <summary>
        /// Intervalles de comptes, séparés par ','
        /// </summary>
        [DataMember]
        public string FiltreIntervalle { get; set; }

        /// <summary>
        /// Comptes centralisateurs seulement
        /// </summary>
        [DataMember]
        public bool EstCentralisateurUniquement { get; set; }

        /// <summary>
        /// Premier compte affiché
        /// </summary>
        [DataMember]
        public string FiltreCptDebut { get; set; }

        /// <summary>
        /// Dernier compte affiché
        /// </summary>
        [DataMember]
        public string FiltreCptFin { get; set; }
    }
}
