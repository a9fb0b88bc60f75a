using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
using Lanlavik.Data;
using System.Collections.Generic;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb
{
	/// <summary>
	/// Représente la définition d'un échange de Tbord.
	/// </summary>
	[DataContract]
	public class DefinitionEchangeTdb : DefinitionEchangeBasique
	{
		/// <summary>
		/// La remontée automatique du tableau de bord est-elle activée ?
		/// </summary>
		[DataMember]
		public bool EstRemonteeAuto { get; set; }
	
		/// <summary>
		/// Identification des tableaux de bord dans le cadre d'une remontée automatique.
		/// </summary>
		[DataMember]
		public List<IdentificationTdb> ListeIdentifiantTdb { get; set; }

		/// <summary>
		/// Identification des indicateurs dans le cadre d'une remontée automatique.
		/// </summary>
		[DataMember]
		public List<IdentificationIndicateur> ListeIdentifiantIndicateur { get; set; }
	}
}
