using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.External.Common
{
    /// <summary>
    /// Paramètres de chargement d'une liste de codes TVA par leurs identifiants.
    /// </summary>
    [DataContract]
    public class ListeTVAIdParamV1 : ParamBaseV1
    {
        /// <summary>
        /// Identifiants des TVA à charger.
        /// </summary>
        [DataMember]
        public List<Guid> ListeTVAId { get; set; }

        /// <summary>
        /// Identifiant de l'exercice de travail.
        /// </summary>
        [DataMember]
        public Guid ExerciceId { get; set; }

        /// <summary>
        /// Date de référence du taux (à défaut, date de l'exercice).
        /// </summary>
        [DataMember]
        public DateTime? DateReference { get; set; }

        /// <summary>
        /// Charger l'historique des taux.
        /// </summary>
        [DataMember]
        public bool ChargerHistoValeurTaux { get; set; }
    }
}
