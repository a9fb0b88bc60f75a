using System.Runtime.Serialization;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Interop
{
   /// <summary>
   /// Objet contenant la liste des paramètres de la méthode d'arrêté d'un journal.
   /// </summary>
   [DataContract(Namespace = "")]
   public class ParamClotureInteropAutoriserArreteJournal
   {
      #region Props

      /// <summary>
      /// Code de l'exercice que l'on désire clôturer.
      /// </summary>
      [DataMember(Order = 1)]
      public int CodeExoACloturer { get; set; }

      /// <summary>
      /// Code du journal.
      /// </summary>
      [DataMember(Order = 2)]
      public string CodeJournal { get; set; }

      /// <summary>
      /// Type du journal.
      /// </summary>
      [DataMember(Order = 3)]
      public string TypeJournal { get; set; }

      /// <summary>
      /// Numéro de compte.
      /// </summary>
      [DataMember(Order = 4)]
      public string Compte { get; set; }

      /// <summary>
      /// Date de clôture.
      /// </summary>
      [DataMember(Order = 5)]
      public DateTime DateCloture { get; set; }

      #endregion
   }
}
