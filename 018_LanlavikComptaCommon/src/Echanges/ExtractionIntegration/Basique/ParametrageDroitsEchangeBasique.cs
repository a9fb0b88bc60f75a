using System.Collections.Generic;
using System.Runtime.Serialization;
using Lanlavik.CFGIP.Common;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique
{
	/// <summary>
	/// Classe paramétrant la gestion des droits du dossier pour l'echange (droit et périmètre pour l'intégration)
	/// </summary>
	[DataContract]
	public class ParametrageDroitsEchangeBasique
	{
		#region Propriétés
		/// <summary>
		/// Donne le domaine source de l'échange
		/// </summary>
		[DataMember]
		public int DomaineSourceEchange { get; set; }

		/// <summary>
		/// Donne l'ensemble des périmètres concernés par le export
		/// </summary>
		[DataMember]
		public List<Perimetre> PerimetresSource { get; set; }

		/// <summary>
		/// Donne l'ensemble des droits concernés par l'export
		/// </summary>
		[DataMember]
		public List<DroitPerimetre> DroitsPerimetre { get; set; }

		/// <summary>
		/// Donne ou défini si le transfert est fait entre les propriétés (mise à jour des périmètres transférés pour posséder des droits en lecture/écriture)
		/// </summary>
		[DataMember]
		public bool EstTransfertPropriete { get; set; }

		/// <summary>
		/// Donne ou défini le domaine de la source qui remonte des données, si celui-ci est différent (exemple historique)
		/// </summary>
		[DataMember]
		public int DomaineCibleTransfertPropriete { get; set; }

		/// <summary>
		/// Donne ou défini si le dossier est ré-intégré à un autre domaine (exemple domaine historique)
		/// </summary>
		[DataMember]
		public bool EstRemonteePourDomainesAutorises { get; set; }

		/// <summary>
		/// Domaines autorisés pour gérer les périmètres du dossier (domaine historique)
		/// </summary>
		[DataMember]
		public List<int> DomainesAutorises { get; set; }
		#endregion
	}
}
