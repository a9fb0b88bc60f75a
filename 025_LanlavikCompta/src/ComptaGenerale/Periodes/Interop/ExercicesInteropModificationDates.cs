using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Interop
{
	/// <summary>
	/// Contient les Codes des exercices à permuter
	/// </summary>
	[DataContract(Namespace="")]
   public class ExercicesInteropModificationDates
	{
		#region Props
		/// <summary>
		/// Code de l'exercice N
		/// </summary>
		[DataMember(Order=0)]
		public int CodeExercice1 { get; set; }
      /// <summary>
      /// Code de l'exercice N plus un
      /// </summary>
      [DataMember(Order = 1)]
      public int CodeExercice2 { get; set; }
		#endregion
	}
}
