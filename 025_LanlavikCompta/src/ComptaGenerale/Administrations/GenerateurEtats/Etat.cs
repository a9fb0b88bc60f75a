using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using Lanlavik.Data;
using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Etat du générateur d'états dans la version retenue pour l'édition. Périmètre, type et code forment la clé.
    /// </summary>
    [DataContract]
    public class Etat
    {
        [DataMember]
        [Data.Key]
        public Guid PerimetreId { get; set; }

        [DataMember]
        [Data.Key]
        public TypeEtat TypeEtat { get; set; }

        [DataMember]
        [Data.Key]
        public string Code { get; set; }

        [DataMember]
        public string Libelle { get; set; }

        [DataMember]
        public DateTime DateModification { get; set; }

        [DataMember]
        public ParamNoteEtat Note { get; set; }

        [DataMember]
        public VersionEtat Version { get; set; }
    }
}
