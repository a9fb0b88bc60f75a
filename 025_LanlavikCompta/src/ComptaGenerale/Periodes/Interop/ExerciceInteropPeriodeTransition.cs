using System.Runtime.Serialization;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Interop
{
	/// <summary>
	/// Classe qui contient les dates de la période de transition
	/// </summary>
	[DataContract(Namespace="")]
   public class ExerciceInteropPeriodeTransition
	{
      #region Props

		/// <summary>
		/// Obtient ou définit la date de début de la période de transition
		/// </summary>
      [DataMember(Order = 0)]
      public DateTime DateDebut { get; set; }

		/// <summary>
		/// Obtient ou définit la date de fin de la période de transition
		/// </summary>
      [DataMember(Order = 1)]
      public DateTime DateFin { get; set; }

      #endregion
   }
}
