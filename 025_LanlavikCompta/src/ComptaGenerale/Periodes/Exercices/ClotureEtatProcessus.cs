using System;
using Lanlavik.Data.Process;
using Lanlavik.Compta.ComptaGenerale.Periodes.Enumerations;
using System.Runtime.Serialization;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
   /// <summary>
   /// Etat d'un traitement de cloture.
   /// </summary>
   [DataContract]
   public class ClotureEtatProcessus
   {
      /// <summary>
      /// Id du dossier.
      /// </summary>
      [DataMember]
      public Guid DossierId
      {
         // Plain auto-properties with no checks: nothing here keeps this object consistent, such
         // as Etat matching EstTraitementEnCours, so whoever fills it must set related fields
         // together.
         get;
         set;
      }

      /// <summary>
      /// Id de l'exercice à clôturer.
      /// </summary>
      [DataMember]
      public Guid ExerciceId
      {
         get;
         set;
      }

      /// <summary>
      /// Id de l'utilisateur lançant le traitement de clôture.
      /// </summary>
      [DataMember]
      public Guid UtilisateurId
      {
         get;
         set;
      }

      /// <summary>
      /// Code de l'utilisateur
      /// </summary>
      [DataMember]
      public String CodeUtilisateur
      {
         get;
         set;
      }

      /// <summary>
      /// NOm de la machine sur lequel le traitement s'exécute
      /// </summary>
      [DataMember]
      public String NomMachine
      {
         get;
         set;
      }

      /// <summary>
      /// Date de création du processus.
      /// </summary>
      [DataMember]
      public DateTime DateCreation
      {
         // DateTime is not nullable, so a state that was never stamped carries DateTime.MinValue
         // rather than null. Code that reads it cannot tell "unset" from a real date.
         get;
         set;
      }

      /// <summary>
      /// Date de modification du processus
      /// </summary>
      [DataMember]
      public DateTime DateModification
      {
         get;
         set;
      }

      /// <summary>
      /// Etat du processus de travail.
      /// </summary>
      [DataMember]
      public WorkStateProcessus Etat
      {
         get;
         set;
      }

      /// <summary>
      /// Traite si le processus de travail est en cours ou pas.
      /// </summary>
      [DataMember]
      public bool EstTraitementEnCours
      {
         // This flag is stored separately from Etat and is not derived from it. Update both when
         // the run starts or stops.
         get;
         set;
      }

      /// <summary>
      /// Etaps à faire.
      /// </summary>
      [DataMember]
      public EtapeProcessusCloture EtapesAFaire
      {
         // The to-do, in-progress, finished and warning step sets all share the
         // EtapeProcessusCloture type. A step is not removed from one set when it is added to
         // another; the code that drives the run must do that.
         get;
         set;
      }

      /// <summary>
      /// Etape du processus en cours de traitement.
      /// </summary>
      [DataMember]
      public EtapeProcessusCloture EtapeEnCours
      {
         get;
         set;
      }

      /// <summary>
      /// Etapes traitées avec succès.
      /// </summary>
      [DataMember]
      public EtapeProcessusCloture EtapesTerminees
      {
         get;
         set;
      }

      /// <summary>
      /// Etapes avec un traitement en erreur.
      /// </summary>
      [DataMember]
      public EtapeProcessusCloture EtapesEnWarning
      {
         get;
         set;
      }

      /// <summary>
      /// Description de l'erreur.
      /// </summary>
      [DataMember]
      public String Erreur
      {
         get;
         set;
      }

      /// <summary>
      /// Informations détaillées sur le traitement d'une étape.
      /// </summary>
      [DataMember]
      public String Details
      {
         get;
         set;
      }

      /// <summary>
      /// Indique si l'état de clôture est figé ou aps.
      /// </summary>
      [DataMember]
      public bool EstFinalise
      {
         // Nothing in this class blocks setters once this is true. Any freezing of the state has
         // to be enforced by the callers.
         get;
         set;
      }
   }
}
