using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Interop
{
	/// <summary>
	/// Représente une panne lors du traitement
	/// </summary>
	[DataContract(Namespace="")]
   public class ExerciceInteropPanne
	{
      #region Props
		/// <summary>
		/// Code d'erreur
		/// </summary>
      [DataMember(Order=0)]
      public int CodePanne { get; set; }
		/// <summary>
		/// Parametres de l'erreur séparés par la virgule
		/// </summary>
      [DataMember(Order = 1)]
      public string Parametres { get; set; }
      #endregion
   }
}
