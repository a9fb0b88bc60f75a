using System.Runtime.Serialization;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Interop
{
   /// <summary>
   /// Classe qui contient les paramètres utilisés pour la clôture d'un exercice.
   /// </summary>
   [DataContract(Namespace = "")]
   public class ParamClotureExerciceInterop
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
      /// Obtient ou définit une valeur indiquant s'il faut effectuer le report ou non.
      /// </summary>
      [DataMember(Order = 2)]
      public bool EstReportAN { get; set; }
      
      /// <summary>
      /// Code journal A-Nouveaux.
      /// </summary>
      [DataMember(Order = 3)]
      public string CodeJournalAN { get; set; }

      /// <summary>
      /// Obtient ou définit une valeur indiquant s'il faut effectuer le report des quantités ou non.
      /// </summary>
      [DataMember(Order = 4)]
      public bool EstReportQtes { get; set; }



      /// <summary>
      /// Détail des mouvements non lettrés avec OD d'A-nouveaux.
      /// </summary>
      [DataMember(Order = 5)]
      public bool EstDetailMvtNonLettres { get; set; }

      /// <summary>
      /// Définit si il faut détailler les lignes de compte sur les écritures contenant AN NON POINTEES. 
      /// </summary>
      [DataMember(Order = 6)]
      public bool EstDetailMvtNonPointes { get; set; }


      /// <summary>
      /// Définit si il faut supprimer les plans auxiliaires GENERAUX non utilisés.
      /// </summary>
      [DataMember(Order = 7)]
      public bool EstSupprCptesNonUtilises { get; set; }

      /// <summary>
      /// Définit si il faut supprimer les plans auxiliaires IMMO non utilisés.
      /// </summary>
      [DataMember(Order = 8)]
      public bool EstSupprActisNonUtilisees { get; set; }

      /// <summary>
      /// Définit si il faut passer en extournés le masque An.
      /// </summary>
      [DataMember(Order = 9)]
      public bool EstPassageExtournes { get; set; }
     
      /// <summary>
      /// Définit si il faut effectuer l'affectation du résultat.
      /// </summary>
      [DataMember(Order = 10)]
      public bool EstAffectationResultat { get; set; }
      

      /// <summary>
      /// Code journal de Résultat mixte.
      /// </summary>
      [DataMember(Order = 11)]
      public string CodeJournalResultatMixte { get; set; }
      /// <summary>
      /// Code journal de Résultat fiscal.
      /// </summary>
      [DataMember(Order = 12)]
      public string CodeJournalResultatFiscal { get; set; }
      /// <summary>
      /// Code journal de Résultat gestion.
      /// </summary>
      [DataMember(Order = 13)]
      public string CodeJournalResultatGestion { get; set; }

      /// <summary>
      /// Définit si il faut virer dans EC_QTES, dans le compte contre-partie, le solde quantité du compte à l'OD d'A-nouveaux.
      /// </summary>
      [DataMember(Order = 14)]
      public bool EstReportValeursQteAna
      {
         // The empty namespace and explicit Order values fix the XML element names and sequence
         // that the older component expects. DataContractSerializer reads elements in Order, so
         // renumbering or inserting a member shifts the wire format. A member sent out of sequence
         // is skipped and keeps its default value.
         get;
         set;
      }
      /// <summary>
      /// Indique si il faut passer dans l'exercice suivant les répartitions analytiques.
      /// </summary>
      [DataMember(Order = 15)]
      public bool EstReportRepartAna { get; set; }

      /// <summary>
      /// Indique si il faut Virer les écritures d'immobilisations en cours.
      /// </summary>
      [DataMember(Order = 16)]
      public bool EstReportVEC { get; set; }

      /// <summary>
      /// Indique si il faut recopier les valeurs MAJ stocks et stocks en pièces.
      /// </summary>
      [DataMember(Order = 17)]
      public bool EstRecopieParamStocks { get; set; }



      /// <summary>
      /// Date de Fin de l'exercice clôturé
      /// </summary>
     [DataMember(Order = 18)]
      public DateTime? DateFinExercice
      {
         // Nullable so the caller can omit the end date. When it is absent, it deserializes to
         // null instead of DateTime.MinValue. It must stay last (Order 18) so that older payloads
         // without it still deserialize.
         get;
         set;
      }
      #endregion
   }
}
