using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.ComptaGenerale.Ecritures.ModelesEcritures
{
    /// <summary>
    /// Paramètres du chargement d'un modèle d'écriture depuis un dossier étalon
    /// </summary>
    [DataContract]
    public class ParamChargementModeleEcritureDepuisEtalonV1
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
        /// Identifiant du domaine du dossier étalon
        /// </summary>
        [DataMember]
        public int DomaineEtalonId { get; set; }

        /// <summary>
        /// Identifiant du dossier étalon
        /// </summary>
        [DataMember]
        public Guid DossierEtalonId { get; set; }

        /// <summary>
        /// Identifiant du modèle d'écriture étalon
        /// </summary>
        [DataMember]
        public Guid ModeleDescriptionId { get; set; }

        /// <summary>
        /// Taille des numéros de compte du dossier
        /// </summary>
        [DataMember]
        public int TailleNumeroCompte { get; set; }
    }
}
