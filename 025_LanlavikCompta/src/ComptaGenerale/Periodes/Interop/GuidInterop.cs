using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Interop
{
	/// <summary>
	/// Classe Guid de passage pour le Com+
	/// </summary>
	[DataContract(Namespace="")]
   public class GuidInterop
	{
      #region Props
		/// <summary>
		/// Obtient ou définit la valeur du Guid passé
		/// </summary>
      [DataMember(Order=0)]
      public Guid Valeur { get; set; }
      #endregion
   }
}
