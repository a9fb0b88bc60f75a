/*
 * Describes one segment of a parametrable import interface: its owner keys, its type, its columns,
 * its end columns and how fields are split. The constructor gives both column lists an empty
 * instance.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif
{
    [DataContract]
    public class Segment
    {

        [DataMember]
        public Int32 DomaineId { get; set; }

        [DataMember]
        public Guid InterfaceId { get; set; }

        [DataMember]
        public Guid Id { get; set; }

        [DataMember]
        public TypeSegment TypeSegment { get; set; }

        /// <summary>
        /// Holds Colonne items, while ListeColonneFin holds ColonneFin items, so the two lists are
        /// never interchangeable.
        /// </summary>
        [DataMember]
        public List<Colonne> ListeColonne { get; set; }

        [DataMember]
        public String TexteDelimiteur { get; set; }

        [DataMember]
        public String ListeSeparateurAutre { get; set; }

        [DataMember]
        public List<ColonneFin> ListeColonneFin { get; set; }

        [DataMember]
        public string CaractereDebut { get; set; }

        /// <summary>
        /// The five separator flags are independent booleans, and nothing in this class prevents
        /// more than one of them from being true.
        /// </summary>
        [DataMember]
        public Boolean EstSeparateurAutre { get; set; }

        [DataMember]
        public Boolean EstSeparateurEspace { get; set; }

        [DataMember]
        public Boolean EstSeparateurPointVirgule { get; set; }

        [DataMember]
        public Boolean EstSeparateurTabulation { get; set; }

        [DataMember]
        public Boolean EstSeparateurVirgule { get; set; }

        /// <summary>
        /// Nullable, unlike the non-nullable Id and DomaineId, so a missing value stays null rather
        /// than becoming zero.
        /// </summary>
        [DataMember]
        public int? NoOrdre { get; set; }

        [DataMember]
        public int? NbColonneLigne { get; set; }

        [DataMember]
        public int? Position { get; set; }

        /// <summary>
        /// Only the two lists are initialised; the strings and nullable numbers stay null until
        /// they are set.
        /// </summary>
        public Segment()
        {
            this.ListeColonne = new List<Colonne>();
            this.ListeColonneFin = new List<ColonneFin>();
        }
    }
}
