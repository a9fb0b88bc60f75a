using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.External.Common;

namespace Lanlavik.Compta.External.ComptaGenerale.Analytiques.Parametrages
{
    /// <summary>
    /// Paramètres de chargement des activités analytiques d'une entreprise.
    /// </summary>
    [DataContract]
    public class ActiviteParamV1 : ParamBaseV1
    {
        /// <summary>
        /// Identifiant de l'exercice de travail.
        /// </summary>
        [DataMember]
        public Guid? ExerciceId { get; set; }
    }
}
