namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
   /// <summary>
   /// Unlike its siblings, it has no DataContract attribute, so DataContractSerializer would
   /// serialize every public read/write property.
   /// </summary>
   public class ConsultationExerciceCollaboratif
   {
      /// <summary>
      /// L'exercice concerné par la consultation.
      /// </summary>
      public  Exercice Exercice { get; set; }

      /// <summary>
      /// Renseigne si l'exercice fait partie d'un dossier collaboratif.
      /// </summary>
      public  bool EstExoTravailCollaboratif { get; set; }
   }
}
