using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres
{
    /// <summary>
    /// Entité représentant le domaine autorisé pour les paramètres tortalia
    /// </summary>
    [DataContract]
    public class DomaineAutoriseParametrage
    {
        /// <summary>
        /// Clé primaire, auto-incrémentée par la base.
        /// </summary>
        [DataMember]        
        public int? DomaineAutoriseId { get; set; }

        /// <summary>
        /// id du domaine associé
        /// </summary>
        [DataMember]       
        public int DomaineId { get; set; }

        /// <summary>
        /// indique si le domaine autorisé est un dossier étalon
        /// </summary>
        [DataMember]
        public bool EstDossierEtalon { get; set; }

        /// <summary>
        /// indique si le domaine autorisé est un dossier Isaréivé
        /// </summary>
        [DataMember]
        public bool EstIsarevise { get; set; }

        /// <summary>
        /// libelle du domaine autorisé
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// indique si le domaine autorisé est une forme d'état
        /// </summary>
        [DataMember]
        public bool EstFormeEtat { get; set; }

        /// <summary>
        /// indique si le domaince autorisé a des paramèrtes divers
        /// </summary>
        [DataMember]
        public bool EstParamDivers { get; set; }

    }
}
