using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Etalons
{
    /// <summary>
    /// Account range of a scenario given by CompteDebut and CompteFin as strings; Id is the only
    /// key, so two rows may hold the same range.
    /// </summary>
    [DataContract]
    public class ScenarioActualisationCompte
    {
        /// <summary>
        /// Nom de la description de l'entité, porté par sa vue.
        /// </summary>
        public const string EntityDescription = "Lanlavik.Compta.ComptaGenerale.Administrations.Etalons.ScenarioActualisationCompte";

        /// <summary>
        /// Identifiant unique - Fait partie de la PK
        /// </summary>
        [DataMember]
        [Lanlavik.Data.Key]
        public int Id { get; set; }

        /// <summary>
        /// Compte Début du scénario d'actualisation
        /// </summary>
        [DataMember]
        public string CompteDebut { get; set; }

        /// <summary>
        /// Compte Fin du scénario d'actualisation
        /// </summary>
        [DataMember]
        public string CompteFin { get; set; }

    }
}
