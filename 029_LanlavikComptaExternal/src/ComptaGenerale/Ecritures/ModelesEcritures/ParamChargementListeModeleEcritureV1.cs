using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.ModelesEcritures
{
    /// <summary>
    /// Paramètres du chargement de la liste des modèles d'écriture
    /// </summary>
    [DataContract]
    public class ParamChargementListeModeleEcritureV1
    {
        /// <summary>
        /// Identifiant du dossier
        /// </summary>
        [DataMember]
        public Guid? DossierId { get; set; }

        /// <summary>
        /// Identifiant de l'exercice
        /// </summary>
        [DataMember]
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Les modèles du dossier sont demandés
        /// </summary>
        [DataMember]
        public bool EstChargementModeleDossierDemande { get; set; }

        /// <summary>
        /// Les modèles des dossiers étalons sont demandés
        /// </summary>
        [DataMember]
        public bool EstChargementModeleEtalonDemande { get; set; }

        /// <summary>
        /// Seules les informations minimales des modèles étalons sont chargées
        /// </summary>
        [DataMember]
        public bool EstChargementMinimalInfosEtalon { get; set; }

        /// <summary>
        /// Seuls les modèles liés à une écriture sont retournés
        /// </summary>
        [DataMember]
        public bool UniquementModeleLieeEcriture { get; set; }
    }
}
