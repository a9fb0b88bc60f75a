using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Interop
{
	/// <summary>
	/// Entité contenant les données principales d'une période 
	/// </summary>
	[DataContract(Namespace="")]
   public class PeriodeEditionInterop
	{
      #region Props
		/// <summary>
		/// Permet d'obtenir ou de définir un identifiant de situation
		/// </summary>
      [DataMember]
		public string IdSituation { get; set; }
		/// <summary>
		/// Permet d'obtenir ou de définir le libellé de la période
		/// </summary>
      [DataMember]
		public string Libelle { get; set; }
		/// <summary>
		/// Permet d'obtenir ou de définir la date de début de la période
		/// </summary>
      [DataMember]
		public DateTime DtDeb { get; set; }
		/// <summary>
		/// Permet d'obtenir ou de définir la date de fin de la période
		/// </summary>
      [DataMember]
		public DateTime DtFin { get; set; }

		/// <summary>
		/// Si la dtfin est un exercice ouvert
		/// </summary>
      [DataMember]
		public bool EstExoDtFinOuvert { get; set; }
      #endregion
   }
}
