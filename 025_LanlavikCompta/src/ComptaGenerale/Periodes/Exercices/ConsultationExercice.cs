using System;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
   /// <summary>
   /// Classe de transfert qui contient la consultation d'un exercice.
   /// </summary>
   [DataContract]
   public class ConsultationExercice
   {
      #region Props

      /// <summary>
      /// Obtient ou définit l'exercice à consulter.
      /// </summary>
      [DataMember]
      public Exercice Exercice { get; set; }

      /// <summary>
      /// Obtient ou définit si l'exercice est l'exercice par défaut.
      /// </summary>
      [DataMember]
      public bool EstExerciceParDefaut { get; set; }

      /// <summary>
      /// Nombre d'écritures.
      /// </summary>
      [DataMember]
      public int NbEcritures { get; set; }

      /// <summary>
      /// Nombre de mouvements.
      /// </summary>
      [DataMember]
      public int NbMouvements { get; set; }

      /// <summary>
      /// Si l'exercice possède A-nouveaux générés.
      /// </summary>
      [DataMember]
      public bool EstANouveauGenere { get; set; }

      /// <summary>
      /// Si l'exercice est visé ou pas.
      /// </summary>
      [DataMember]
      public bool EstVisa { get; set; }

      /// <summary>
      /// Id de la période justifiant le visa.
      /// </summary>
      [DataMember]
      public Guid? PeriodeId { get; set; }

      /// <summary>
      /// Commentaire concernant le visa.
      /// </summary>
      [DataMember]
      public string Commentaire { get; set; }

      /// <summary>
      /// Informations concernant le visa.
      /// </summary>
      [DataMember]
      public string InfoVisa { get; set; }
      #endregion
   }
}
