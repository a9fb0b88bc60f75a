/*
 * Serializable creation result that carries the created parametrage entities themselves (Activite,
 * Axe, Categorie, Compte, Journal, Quantite and TVA). Each kind sits in its own dictionary keyed
 * by string, beside an optional result id.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.LibellesAutomatiques;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.Parametrages;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Creations
{
    [DataContract]
    public class ResultatCreationService
    {
        //Id de résultat à renseigner pour les CO que les services ne peuvent récupérer
        [DataMember]
        public Guid? IdResultat { get; set; }

        /// <summary>
        /// These dictionaries are keyed by string rather than by Guid as in ResultatCreation. A key
        /// can appear only once, so a second entity under the same key makes Add throw, while the
        /// indexer overwrites the first entity.
        /// </summary>
        [DataMember]
        public Dictionary<string, Activite> ListeActiviteCree { get; set; }

        [DataMember]
        public Dictionary<string, Axe> ListeAxeCree { get; set; }

        [DataMember]
        public Dictionary<string, Categorie> ListeCategorieCree { get; set; }

        [DataMember]
        public Dictionary<string, Compte> ListeCompteCree { get; set; }

        [DataMember]
        public Dictionary<string, Journal> ListeJournalCree { get; set; }

        [DataMember]
        public Dictionary<string, Quantite> ListeQuantiteCree { get; set; }

        [DataMember]
        public Dictionary<string, TVA> ListeTvaCree { get; set; }
    }
}
