using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI.Enumerations;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Declarations.EDI
{
    /// <summary>
    /// Class de description d'une demande de génération de fichier Edi.
    /// </summary>
    [Serializable]
    [DataContract]
    public class DemandeGenerationEdi
    {
        #region PROPRIETES PUBLIQUES
        /// <summary>
        /// Obtient ou définit l'id du domaine de la demande de génération.
        /// </summary>
        [DataMember]
        public int DomaineId { get; set; }
        /// <summary>
        /// Obtient ou définit l'id du dossier pour lequel le fichier est demandé pour la demande de génération.
        /// </summary>
        [DataMember]
        public Guid DossierId { get; set; }
        /// <summary>
        /// Obtient ou définit le millesemime de la liasse fiscale à générer.
        /// </summary>
        [DataMember]
        public string Millesime { get; set; }
        /// <summary>
        /// Obtient ou définit le code liasse à générer.
        /// </summary>
        [DataMember]
        public string Liasse { get; set; }
        /// <summary>
        /// Obtient ou définit l'Etat de la génération de fichier EDI.
        /// </summary>
        [DataMember]
        public EtatGenerationEDI EtatGenerationEdi { get; set; }
        /// <summary>
        /// Obtient ou définit l'id de l'état de liasse associé.
        /// </summary>
        [DataMember]
        public Guid? TreatmentReportId { get; set; }
        /// <summary>
        /// Obtient ou définit la date de dernière mise à jour de la demande.
        /// </summary>
        [DataMember]
        public DateTime DateDerniereMiseAJour { get; set; }
        /// <summary>
        /// Obtient ou définit l'id de la demande auprès du gestionnaire EDI.
        /// </summary>
        [DataMember]
        public int? EdiManagerRequestId { get; set; }
        /// <summary>
        /// Obtient ou définit la version du modèle liasse utilisé.
        /// </summary>
        [DataMember]
        public int? VersionModeleLiasseUtilise { get; set; }
        /// <summary>
        /// Obtient ou définit le feux Edi provenant de Smile Gateway
        /// </summary>
        /// <remarks>Sert à stocker le feux Edi dans le cas où les fichiers Edi n'ont pas pu être restitué justqu'à la fin du scénario</remarks>
        [DataMember]
        public string FluxEdi { get; set; }
        #endregion
    }
}
