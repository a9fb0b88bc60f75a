using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Filtre de chargement des formes : périmètre et type.
    /// </summary>
    [DataContract]
    public class FiltreParamForme
    {
        [DataMember]
        public Guid Perimetre { get; set; }

        [DataMember]
        public TypeForme TypeForme { get; set; }
    }
}
