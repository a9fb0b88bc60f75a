using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.CollecteEcriture
{
    /// <summary>
    /// Parties d'une écriture demandées au chargement
    /// </summary>
    [DataContract]
    public class NiveauContenuEcritureV1
    {
        /// <summary>
        /// La clé est demandée
        /// </summary>
        [DataMember]
        public bool EstCleDemande { get; set; }

        /// <summary>
        /// Les informations de base sont demandées
        /// </summary>
        [DataMember]
        public bool EstInfoBaseDemandee { get; set; }

        /// <summary>
        /// Les informations complémentaires sont demandées
        /// </summary>
        [DataMember]
        public bool EstInfosComplementaireDemandee { get; set; }

        /// <summary>
        /// Les informations de saisie sont demandées
        /// </summary>
        [DataMember]
        public bool EstInfosSaisieDemandee { get; set; }

        /// <summary>
        /// Le commentaire est demandé
        /// </summary>
        [DataMember]
        public bool EstCommentaireDemande { get; set; }

        /// <summary>
        /// Les mouvements sont demandés
        /// </summary>
        [DataMember]
        public bool EstMouvementsDemande { get; set; }
    }
}
