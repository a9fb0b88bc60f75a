using System.Runtime.Serialization;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Interop
{
	/// <summary>
	/// Classe qui contient les paramètres utilisés pour la validation définitive des écritures d'un exercice.
	/// </summary>
	[DataContract(Namespace="")]
   public class ParamValidationDefEcriInterop
	{
      #region Props

      /// <summary>
      /// Obtient ou définit l'ID du dossier concerné.
      /// </summary> 
      [DataMember(Order = 0)]
      public Guid DossierId { get; set; }

      /// <summary>
      /// Code de l'exercice.
      /// </summary>    
      [DataMember(Order = 1)]
      public int CodeExercice { get; set; }

      /// <summary>
      /// Date de fin pour la consultation
      /// </summary>    
      [DataMember(Order = 2)]
      public DateTime DateFin { get; set; }

		#endregion
   }
}
