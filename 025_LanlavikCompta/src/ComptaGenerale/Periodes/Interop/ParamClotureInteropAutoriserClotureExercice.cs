using System.Runtime.Serialization;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Interop
{
   /// <summary>
   /// Objet contenant la liste des paramètres de la méthode AutoriserClotureExercice.
   /// </summary>
   [DataContract(Namespace = "")]
   public class ParamClotureInteropAutoriserClotureExercice
   {
      #region Props
      /// <summary>
      /// Code de l'exercice que l'on désire clôturer.
      /// </summary>
      [DataMember]
      public int CodeExoACloturer { get; set; }

      /// <summary>
      /// Date de clôture.
      /// </summary>
      [DataMember]
      public DateTime DateCloture { get; set; }
      #endregion
   }
}
