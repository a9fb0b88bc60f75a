/*
 * Result of a form search: the form's code, label, perimeter and type, plus two
 * ParamObjetRecherche lists, one for worksheets and one for states.
 */
using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    [DataContract]
    public class ParamRechercheForme
    {
        [DataMember]
        public string Code { get; set; }

        [DataMember]
        public string Libelle { get; set; }

        [DataMember]
        public Guid PerimetreId { get; set; }

        [DataMember]
        public TypeForme TypeForme { get; set; }

        [DataMember]
        public List<ParamObjetRecherche> ListeFeuillesTravail { get; set; }

        [DataMember]
        public List<ParamObjetRecherche> ListeEtats { get; set; }
    }
}
