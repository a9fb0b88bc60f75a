using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Interop
{
	/// <summary>
	/// Représente le nombre d'écritures et de mouvements d'un exercice
	/// </summary>
	[DataContract(Namespace="")]
   public class ExerciceInteropNbEcriEtMvt
	{
      #region Props
		/// <summary>
		/// Obtient ou définit le nombre d'écritures
		/// </summary>
      [DataMember(Order=0)]
      public int NombreEcri { get; set; }
      /// <summary>
      /// Obtient ou définit le nombre de mouvements
      /// </summary>
      [DataMember(Order = 1)]
      public int NombreMvt { get; set; }
      #endregion
   }
}
