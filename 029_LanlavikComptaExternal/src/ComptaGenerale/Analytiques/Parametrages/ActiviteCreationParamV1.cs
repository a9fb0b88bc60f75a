using System;
using System.Runtime.Serialization;
using Lanlavik.Compta.External.Common;

namespace Lanlavik.Compta.External.ComptaGenerale.Analytiques.Parametrages
{
    /// <summary>
    /// Paramètres de création automatique d'une activité analytique depuis l'étalon.
    /// </summary>
    [DataContract]
    public class ActiviteCreationParamV1 : ParamBaseV1
    {
        /// <summary>
        /// Identifiant de l'exercice de travail.
        /// </summary>
        [DataMember]
        public Guid? ExerciceId { get; set; }

        /// <summary>
        /// Code de l'activité à créer.
        /// </summary>
        [DataMember]
        public string Code { get; set; }

        /// <summary>
        /// Découpe de l'activité à créer.
        /// </summary>
        [DataMember]
        public string Decoupe { get; set; }
    }
}
