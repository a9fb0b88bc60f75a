using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.External.Common;

namespace Lanlavik.Compta.External.ComptaGenerale.Analytiques.Parametrages
{
    /// <summary>
    /// Paramètres de chargement d'une liste d'activités analytiques par leurs identifiants.
    /// </summary>
    [DataContract]
    public class ListeActiviteIdParamV1 : ParamBaseV1
    {
        /// <summary>
        /// Identifiants des activités à charger.
        /// </summary>
        [DataMember]
        public List<Guid> ListeActiviteId { get; set; }

        /// <summary>
        /// Identifiant de l'exercice.
        /// </summary>
        [DataMember]
        public Guid ExerciceId { get; set; }
    }
}
