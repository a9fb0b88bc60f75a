using System;
using System.Runtime.Serialization;

namespace Lanlavik.GI.External.GestionInterne.Tiers
{
    /// <summary>
    /// Représente un modèle de mission sélectionnable depuis un client en collaboratif V1
    /// </summary>
    [DataContract]
    public class ModeleMissionClientV1
    {
        /// <summary>
        /// Obtient ou définit l'id du modèle de mission ou Guid.Empty si c'est le standard Lanlavik associé
        /// </summary>
        [DataMember(Name = "A")]
        public Guid Id { get; set; }
        /// <summary>
        /// Obtient ou définit si ce modèle est coché par défaut ou non selon les paramètres client
        /// </summary>
        [DataMember(Name = "B")]
        public bool Defaut { get; set; } 
    }
}
