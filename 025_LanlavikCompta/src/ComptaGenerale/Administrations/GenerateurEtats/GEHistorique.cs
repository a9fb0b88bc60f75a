using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Ligne d'historique d'un état ou d'une forme : version, auteur et date de la modification.
    /// </summary>
    [DataContract]
    public class GEHistorique
    {
        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public string Version { get; set; }

        [DataMember]
        public string Auteur { get; set; }

        [DataMember]
        public DateTime DateModification { get; set; }
    }
}
