using System.Runtime.Serialization;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Interop
{
	/// <summary>
	/// Utilisé lors d'une recherche de période sur un dossier
	/// </summary>
	[DataContract(Namespace="")]
   public class RecherchePeriodeInterop
	{
      #region Props
		/// <summary>
		/// ID du dossier en cours de recherche
		/// </summary>
      [DataMember(Order=0)]
      public Guid DossierId { get; set; }
      /// <summary>
      /// Date recherchée
      /// </summary>
      [DataMember(Order = 1)]
      public DateTime DtRecherche { get; set; }
      #endregion
   }
}
