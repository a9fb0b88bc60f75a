/*
 * Serializable result of a creation run. It holds an optional result id and one Guid-to-string
 * dictionary per kind of created item: activities, axes, categories, accounts, journals,
 * quantities and Tva.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations
{
    [DataContract]
    public class ResultatCreation
    {
        //Id de résultat à renseigner pour les CO que les services ne peuvent récupérer
        [DataMember]
        public Guid? IdResultat { get; set; }

        /// <summary>
        /// Keys here are Guids, whereas ResultatCreationService keys by string and stores whole
        /// entities. Any of these dictionaries is null if never assigned.
        /// </summary>
        [DataMember]
        public Dictionary<Guid, string> ListeActiviteCree { get; set; }

        [DataMember]
        public Dictionary<Guid, string> ListeAxeCree { get; set; }

        [DataMember]
        public Dictionary<Guid, string> ListeCategorieCree { get; set; }

        [DataMember]
        public Dictionary<Guid, string> ListeCompteCree { get; set; }

        [DataMember]
        public Dictionary<Guid, string> ListeJournalCree { get; set; }

        [DataMember]
        public Dictionary<Guid, string> ListeQuantiteCree { get; set; }

        [DataMember]
        public Dictionary<Guid, string> ListeTvaCree { get; set; }
    }
}
