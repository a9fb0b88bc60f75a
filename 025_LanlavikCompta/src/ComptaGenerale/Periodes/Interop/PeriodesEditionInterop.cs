using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Interop
{
	/// <summary>
	/// Entité contenant les données P, PMoins1, PMoins2
	/// </summary>
	[DataContract(Namespace="")]
   public class PeriodesEditionInterop
	{
      #region Props
		/// <summary>
		/// Permet d'obtenir ou de définir la période P
		/// </summary>
      [DataMember]
		public PeriodeEditionInterop P { get; set; }
		/// <summary>
		/// Permet d'obtenir ou de définir la période PMoins1
		/// </summary>
      [DataMember]
		public PeriodeEditionInterop PMoins1 { get; set; }
		/// <summary>
		/// Permet d'obtenir ou de définir la période PMoins2
		/// </summary>
      [DataMember]
		public PeriodeEditionInterop PMoins2 { get; set; }
      #endregion
   }
}
