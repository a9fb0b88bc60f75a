using System.Runtime.Serialization;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Interop
{
   /// <summary>
   /// Contient les modifications à apporter sur les exercices
   /// </summary>
   [DataContract(Namespace = "")]
   public class ExercicesInteropModificationExercice
   {
      #region Props
      /// <summary>
      /// Code de l'exercice à modifier
      /// </summary>
      [DataMember(Order = 0)]
      public int CodeExo { get; set; }
      /// <summary>
      /// Nouvelle date de début
      /// </summary>
      [DataMember(Order = 1)]
      public DateTime DateDebutNew { get; set; }
      /// <summary>
      /// Nouvelle date de fin
      /// </summary>
      [DataMember(Order = 2)]
      public DateTime DateFinNew { get; set; }
      /// <summary>
      /// Nouveau code alpha
      /// </summary>
      [DataMember(Order = 3)]
      public string CodeAlpha { get; set; }
      /// <summary>
      /// Indique si l'exercice est marqué comme cloturé
      /// </summary>
      [DataMember(Order = 4)]
      public int EstClos { get; set; }
      /// <summary>
      /// Indique si l'exercice est marqué comme cloturé provisoirement
      /// </summary>
      [DataMember(Order = 5)]
      public int EstClosProvisoire { get; set; }
      /// <summary>
      /// Ancienne date de fin
      /// </summary>
      [DataMember(Order = 6)]
      public DateTime DateFinOld { get; set; }
      #endregion
   }
}
