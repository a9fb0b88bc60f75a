using System;
using System.Runtime.Serialization;

using Lanlavik.CFGIP.Common;
using Lanlavik.Data;
namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary> 
    /// Cette classe représente le dossier utilisé en tant que modèle lors des actualisations (de paramètre), des réactualisations,
    /// et des réinitilisations de dossiers client/SEC
    /// </summary>
    [DataContract]
    public class DossierEtalon
    {
        /// <summary>Code du dossier d'étallon</summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>Identifiant du domaine</summary>
        [DataMember]
        public int DomaineId { get; set; }
        /// <summary>
        /// Identifiant unique de l'instance
        /// </summary>        
        [DataMember]
        [Lanlavik.Data.Key]
        public Guid Id { get; set; }

        /// <summary>
        /// Libellé de l'étalon
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Périmètre de l'étalon
        /// </summary>
        [DataMember]
        public TypePerimetre PerimetreDossier { get; set; }

        /// <summary>
        /// Identifiant unique de l'instance du périmètre
        /// </summary>      
        [DataMember]
        public Guid PerimetreId { get; set; }

        /// <summary>
        /// Propriétés du paramétrage de dossier étalon
        /// </summary>
        [DataMember]
        public PropAutorisationEtalon Proprietes { get; set; }

        /// <summary>
        /// Type de dossier étalon
        /// </summary>
        [DataMember]
        public string TypeDossierCode { get; set; }
    }
}
