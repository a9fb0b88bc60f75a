using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Requête de chargement des paramétrages d'états d'un périmètre, pour les types d'états donnés.
    /// </summary>
    [DataContract]
    public class ParamEtatQuery
    {
        [DataMember]
        public Guid? PerimetreId { get; set; }

        [DataMember]
        public List<TypeEtat> ListeTypeEtat { get; set; }
    }
}
