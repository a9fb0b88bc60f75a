/*
 * Holds the settings of one import segment as a serializable data contract with no logic of its
 * own. It carries five separator flags plus a free separator string, optional counts and
 * positions, and its list of ColonneV1.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables.Enumerations;

namespace Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables
{
	[DataContract]
	public class SegmentV1
	{
		/// <summary>
		/// Leaves both lists null. Deserialization does not run this constructor, so a list absent
		/// from the payload also stays null.
		/// </summary>
		public SegmentV1()
		{

		}

		[DataMember]
		public string CaractereDebut { get; set; }

		[DataMember]
		public bool EstSeparateurAutre { get; set; }

		[DataMember]
		public bool EstSeparateurEspace { get; set; }

		[DataMember]
		public bool EstSeparateurPointVirgule { get; set; }

		[DataMember]
		public bool EstSeparateurTabulation { get; set; }

		[DataMember]
		public bool EstSeparateurVirgule { get; set; }

		[DataMember]
		public Guid Id { get; set; }

		[DataMember]
		public string IdentificateurTexte { get; set; }

		[DataMember]
		public List<int> ListeColonneFin { get; set; }

		[DataMember]
		public string ListeSeparateurAutre { get; set; }

		[DataMember]
		public int? NbColonneLigne { get; set; }

		[DataMember]
		public int? NoOrdre { get; set; }

		[DataMember]
		public int? Position { get; set; }

		[DataMember]
		public IpaTypeSegmentV1 TypeSegment { get; set; }

		[DataMember]
		public List<ColonneV1> ListeColonne { get; set; }
	}
}
