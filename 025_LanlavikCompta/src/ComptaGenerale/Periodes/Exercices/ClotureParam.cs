using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
   /// <summary>
   /// Classe de paramètres de clôture de l'exercice.
   /// </summary>
   [System.Runtime.Serialization.DataContract]
   public class ClotureParam
   {
      #region Props
      /// <summary>
      /// Obtient ou définit l'Id du dossier.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public Guid DossierId { get; set; }
      /// <summary>
      /// Obtient ou définit l'Id de l'exercice.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public Guid ExerciceId { get; set; }
      /// <summary>
      /// Obtient ou définit la valeur indiquant si effectuer le report ou non.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public bool EstReportAN { get; set; }
      /// <summary>
      /// Obtient ou définit le code journal A-Nouveaux.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public string CodeJournalAN { get; set; }
      /// <summary>
      /// Obtient ou définit la valeur indiquant si effectuer le report des quantités ou non.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public bool EstReportQtes { get; set; }
      /// <summary>
      /// Obtient ou définit la valeur indiquant si il faut détailler les lignes de compte sur les écritures contenant AN NON LETTRES.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public bool EstDetailMvtNonLettres { get; set; }
      /// <summary>
      /// Obtient ou définit la liste des comptes pour lesquels il ne faut pas prendre le solde en A-nouveaux.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public List<string> ListeCptAN { get; set; }
      /// <summary>
      /// Obtient ou définit la valeur indiquant si il faut détailler les lignes de compte sur les écritures contenant AN NON POINTEES.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public bool EstDetailMvtNonPointes { get; set; }
      /// <summary>
      /// Obtient ou définit la valeur indiquant s'il faut supprimer les plans auxiliaires immobilisations non utilisés.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public bool EstSupprCptesNonUtilises { get; set; }
      /// <summary>
      /// Obtient ou définit la valeur indiquant s'il faut supprimer les plans auxiliaires généraux non utilisés.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public bool EstSupprActisNonUtilisees { get; set; }
      /// <summary>
      /// Obtient ou définit la valeur indiquant s'il faut passer en extournées le passage An.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public bool EstPassageExtournes { get; set; }
      /// <summary>
      /// Obtient ou définit la valeur indiquant la liste des comptes pour la création des écritures d'extournes.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public List<string> ListeJnlExtourne { get; set; }
      /// <summary>
      /// Obtient ou définit la valeur indiquant s'il faut virer dans EC_QTES, dans le compte contre-partie, le solde quantité du compte à l'od d'AN.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public bool EstReportValeursQteAna { get; set; }
      /// <summary>
      /// Obtient ou définit la valeur indiquant s'il faut passer dans l'exercice suivant les répartitions analytiques.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public bool EstReportRepartAna { get; set; }
      /// <summary>
      /// Obtient ou définit la valeur indiquant s'il faut Virer les écritures d'immobilisations en cours.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public bool EstReportVEC { get; set; }
      /// <summary>
      /// Obtient ou définit la valeur indiquant s'il faut recopier les valeurs MAJ stocks et stocks en pièces.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public bool EstRecopieParamStocks { get; set; }
      /// <summary>
      /// Obtient ou définit la valeur indiquant s'il faut effectuer l'affectation du résultat.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public bool EstAffectationResultat { get; set; }
      /// <summary>
      /// Obtient ou définit le code journal de résultat mixte.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public string CodeJournalResultatMixte { get; set; }
      /// <summary>
      /// Obtient ou définit le code journal de résultat fiscal.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public string CodeJournalResultatFiscal { get; set; }
      /// <summary>
      /// Obtient ou définit le code journal de résultat gestion.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public string CodeJournalResultatGestion { get; set; }
      /// <summary>
      /// Obtient ou définit le résultat fiscal généré lors d'un arrêté de journal.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public Nullable<decimal> ResultFisc { get; set; }
      /// <summary>
      /// Obtient ou définit le résultat de gestion généré lors d'un arrêté de journal.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public Nullable<decimal> ResultGest { get; set; }
      /// <summary>
      /// Obtient ou définit les paramètres complémentaires de clôture.
      /// </summary>
      [System.Runtime.Serialization.DataMember]
      public ClotureParamComplement ClotureParamComplement { get; set; }
      #endregion
   }
}
