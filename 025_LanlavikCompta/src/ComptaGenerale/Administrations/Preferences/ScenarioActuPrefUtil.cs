using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Preferences
{
    /// <summary>
    /// Cette classe représente l'objet issu d'ScenarioActuPrefUtil
    /// </summary>
    [DataContract]
    public class ScenarioActuPrefUtil
    {
        /// <summary>
        /// DomaineId
        /// </summary>
        [DataMember]
        [Lanlavik.Data.Key]
        public int DomaineId { get; set; }

        /// <summary>
        /// Libellé de l'étalon
        /// </summary>
        [DataMember]
        public string Libelle { get; set; }

        /// <summary>
        /// Liste des codes des paramètres de saisie du scénario d'actualisation
        /// </summary>
        [DataMember]
        public List<string> ListeCodeParametrageSaisie { get; set; }

        /// <summary>
        /// Liste des codes des relevés bancaires du scénario d'actualisation
        /// </summary>
        [DataMember]
        public List<string> ListeCodeReleveBancaire { get; set; }

        /// <summary>
        /// Liste des codes des vues du scénario d'actualisation
        /// </summary>
        [DataMember]
        public List<string> ListeCodeVue { get; set; }

        /// <summary>
        /// Liste des masques de saisie d'écritures du scénario d'actualisation
        /// </summary>
        [DataMember]
        public List<MasqueSaisieEcriture> ListeMasqueSaisieEcriture { get; set; }

    }
}
