using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations;
using Lanlavik.Data;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    /// <summary>
    /// Élément de ParamRelevesBancairesAutomatiques.ListeFournisseur. EstActif permet de garder un
    /// fournisseur paramétré sans le traiter. RepertoirePublicationCynebex est propre à cette classe
    /// : ParamFournisseurReleveBancaire ne l'a pas. ListeLogin peut être null, car elle n'est pas
    /// initialisée.
    /// </summary>
    [DataContract]
    public class ParamReleveBancaireFrs
    {
        /// <summary>
        /// Est actif
        /// </summary>
        [DataMember]
        public bool EstActif { get; set; }

        /// <summary>
        /// Id de la donnée en base
        /// </summary>
        [DataMember, Key]
        public int Id { get; set; }

        /// <summary>
        /// Chemin en base des relevés archivées
        /// </summary>
        [DataMember]
        public string RepertoireArchivage { get; set; }

        /// <summary>
        /// Chemin en base des relevés à traiter
        /// </summary>
        [DataMember]
        public string RepertoireATraiter { get; set; }

        /// <summary>
        /// Code fournisseur
        /// </summary>
        [DataMember]
        public TypeFournisseurReleveBancaire TypeFournisseur { get; set; }

        /// <summary>
        /// Id des logins fournisseurs
        /// </summary>
        [DataMember]
        public List<ParamReleveBancaireFrsLogin> ListeLogin { get; set; }

        /// <summary>
        /// Répertoire de publication des relevés récupérés
        /// </summary>
        [DataMember]
        public string RepertoirePublicationCynebex { get; set; }

        /// <summary>
        /// Chemin en base des relevés en erreur
        /// </summary>
        [DataMember]
        public string RepertoireEnErreur { get; set; }
    }
}
