using Lanlavik.Data;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
    /// <summary>
    /// Agrégat racine du paramétrage des relevés automatiques, avec une clé int alors que les
    /// règles filles ont des clés Guid. Les listes ne sont pas initialisées : elles valent null
    /// tant que rien ne les affecte, et un appelant doit le prévoir avant d'itérer. Chaque liste de
    /// règles dépend d'un interrupteur de PreferenceParametre.
    /// </summary>
    [DataContract]
    public class ParamRelevesBancairesAutomatiques
    {
        /// <summary>
        /// Clé primaire en base
        /// </summary>
        [DataMember, Key]
        public int Id { get; set; }

        /// <summary>
        /// Répertoire de publication des relevés récupérés
        /// </summary>
        [DataMember]
        public string RepertoirePublication { get; set; }

        /// <summary>
        /// Liste des fournisseurs recupérant les relevés bancaires
        /// </summary>
        [DataMember]
        public List<ParamReleveBancaireFrs> ListeFournisseur { get; set; }

        /// <summary>
        /// Lst lignes des libellés à exclure
        /// </summary>
        [DataMember]
        public List<ParamReleveBancairelCFONBExclusionLibComp> ExclusionLibelles { get; set; }

        /// <summary>
        /// Préférence type de traitement CFONB
        /// </summary>
        [DataMember]
        public ParamReleveBancaireCFONBPrefDomaine PreferenceParametre { get; set; }

        /// <summary>
        /// LISTE DES LIBELLES A AJOUTER
        /// </summary>
        [DataMember]
        public List<ParamReleveBancaireCFONBAjoutLib> AjoutLibelles { get; set; }

        /// <summary>
        /// LISTE DES LIBELLES A INVERSER
        /// </summary>
        [DataMember]
        public List<ParamReleveBancaireCFONBInversionLib> InversionLibelles { get; set; }

        /// <summary>
        /// LISTE DES ORIGINES&RETENUS
        /// </summary>
        [DataMember]
        public List<ParamReleveBancaireCFONBCorrespondanceLib> CorrespondanceLibelles { get; set; }
    }
}
