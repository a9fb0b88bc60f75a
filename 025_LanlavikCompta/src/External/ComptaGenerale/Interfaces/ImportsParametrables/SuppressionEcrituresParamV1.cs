using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.External.Common;

namespace Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables
{
    /// <summary>
    /// Paramètre pour lancement traitement suppression écritures interface intégrations externes
    /// </summary>
	[DataContract]
	public class SuppressionEcrituresParamV1 : ParamBaseV1
    {
        /// <summary>
        /// L'exercice courante sur lequel on travail
        /// </summary>
        [DataMember]
        public Guid ExerciceId { get;set; }
        /// <summary>
        /// L'id de l'interface service
        /// </summary>
        [DataMember]
        public Guid InterfaceDossierId { get; set; }
        /// <summary>
        /// l'id de l'import courant
        /// </summary>
        [DataMember]
        public Guid ImportDossierId { get; set; }
        /// <summary>
        /// Le nom du collaborateur
        /// </summary>
        [DataMember]
        public string Collaborateur { get; set; }
        /// <summary>
        /// le nom de l'interface à afficher dans le rapport
        /// </summary>
        [DataMember]
        public string NomInterfacePourRapport { get; set; }
        /// <summary>
        /// Determine si la demande de l'utilisateur est une demande utilisateur externe
        /// </summary>
        [DataMember]
        public bool estDemandeUtilisateurExterne { get; set; }
    }

    /// <summary>
    /// Paramètre pour lancement traitement suppression écritures interface intégrations externes
    /// utiliser en asynchrone, c'est a dire pour un service en OneWay pour etre plus clair
    /// </summary>
    [DataContract]
    public class SuppressionEcrituresParamOneWayV1 : SuppressionEcrituresParamV1
    {

    }
}
