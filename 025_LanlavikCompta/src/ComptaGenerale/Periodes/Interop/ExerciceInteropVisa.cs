using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Interop
{
	/// <summary>
	/// Contient les informations nécessaire pour un visa
	/// </summary>
	[DataContract(Namespace="")]
   public class ExerciceInteropVisa
	{
		#region Props

		/// <summary>
		/// Code de l'exercice à viser
		/// </summary>
		[DataMember(Order=0)]
		public int CodeExercice { get; set; }
		/// <summary>
		/// Nom du collaborateur effectuant le visa
		/// </summary>
		[DataMember(Order=3)]
		public string CollaVisa { get; set; }
		/// <summary>
		/// Date de l'opération
		/// </summary>
		[DataMember(Order=2)]
		public DateTime DateVisa { get; set; }
		/// <summary>
		/// Sens du visa 
		/// </summary>
		[DataMember(Order=1)]
		public short Visa { get; set; }

		#endregion
	}
}
