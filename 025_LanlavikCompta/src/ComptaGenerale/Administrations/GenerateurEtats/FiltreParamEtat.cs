using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Filtre de la consultation des états : périmètre, texte recherché et statut de version.
    /// </summary>
    [DataContract]
    public class FiltreParamEtat
    {
        [DataMember]
        public Guid? PerimetreId { get; set; }

        [DataMember]
        public string Recherche { get; set; }

        [DataMember]
        public StatutVersion? StatutVersionEtat { get; set; }
    }
}
