/*
 * Turns exchange notifications into report text and a report status. Subclasses say how the report
 * is created, written to and given a status. OnNext and both OnError overloads all funnel into
 * GererNotification. That method merges the notification's BusinessResult into the inherited one,
 * creates the report if needed, then formats the message and every violation. Each violation also
 * updates the status through MajStatutRapport. The State field keeps that status sticky at Error
 * for the life of the instance. Per-concept processed-element lists are collected separately in
 * DetailElementsTraitesParConcept.
 */
namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique
{
   using System;
   using System.Collections.Generic;
   using System.Text;
   using Lanlavik.Data;
   using Lanlavik.Progiciel.Data.Treatment;
   using Lanlavik.Notify;
   using System.Globalization;

   public abstract class RapportNotificationEchangeBasique<TNotification> : NotifiableLinkedToIdBase<TNotification> where TNotification : NotificationEchangeBasique, new()
   {
      #region Propriétés

      protected DefinitionEchangeBasique Definition { get; set; }

      /// <summary>
      /// Maps a concept name to the elements processed for it. RAZCompteursConcept resets it, and
      /// AjouterElementsConceptTraite fills it.
      /// </summary>
      protected Dictionary<string, List<string>> DetailElementsTraitesParConcept { get; set; }

      #endregion Propriétés

      #region Champs

      protected TreatmentReport Rapport { get; set; }
      /// <summary>
      /// Holds the last status applied to the report, or null until the first violation. Once it
      /// holds Error, MajStatutRapport ignores every later status.
      /// </summary>
      private TreatmentState? State;
      #endregion Champs

      #region Constructeurs

      protected RapportNotificationEchangeBasique(Guid idTraitement, DefinitionEchangeBasique definition)
      {
         // The processing identifier becomes the LinkedId used by the notifiable base. The
         // dictionary is created here so that AjouterElementsConceptTraite can run at once.
         base.LinkedId = idTraitement;
         this.Definition = definition;
         this.DetailElementsTraitesParConcept = new Dictionary<string, List<string>>();
      }

      #endregion Constructeurs

      #region Méthodes publiques

      /// <summary>
      /// Replaces the dictionary with a new empty one instead of clearing it. Code holding the
      /// previous dictionary keeps its old contents.
      /// </summary>
      protected void RAZCompteursConcept()
      {
         this.DetailElementsTraitesParConcept = new Dictionary<string, List<string>>();
      }

      /// <summary>
      /// If the concept is already known, the new elements are appended to its list. Otherwise the
      /// passed list itself is stored, so later additions for that concept extend the caller's list
      /// instance.
      /// </summary>
      protected void AjouterElementsConceptTraite(string nomConcept, List<string> DetailElementsTraitesSupplementaire)
      {
         if (this.DetailElementsTraitesParConcept.ContainsKey(nomConcept))
         {
            this.DetailElementsTraitesParConcept[nomConcept].AddRange(DetailElementsTraitesSupplementaire);
         }
         else
         {
            this.DetailElementsTraitesParConcept.Add(nomConcept, DetailElementsTraitesSupplementaire);
         }

      }

      #endregion Méthodes publiques

      #region Méthodes privées
      /// <inheritdoc/>
      public override void OnError(Exception exception, TNotification value)
      {
         // A null notification or a null BusinessResult is replaced, so the error can always be
         // recorded and reported.
         if (value == null)
            value = new TNotification();

         if (value.BusinessResult == null)
            value.BusinessResult = new BusinessResult();

         var sbMessage = new StringBuilder();
         var message = ApplicationResources.Instance.GetStringByLanguage("Common.Echange.ExtractionIntegration.Basique.Message.OnErrorExceptionMessage", CultureInfo.CurrentUICulture);
         sbMessage.AppendLine(message);

         // The exception text sits between the two localized lines only when the exception has a
         // non-empty message. Otherwise the header and footer are written alone.
         if (exception != null && !exception.Message.IsNullOrEmpty())
         {
            sbMessage.AppendLine(exception.Message);
         }
         sbMessage.AppendLine(ApplicationResources.Instance.GetStringByLanguage("Common.Echange.ExtractionIntegration.Basique.Message.OnErrorExceptionFinTraitement", CultureInfo.CurrentUICulture));
         // This error has Error level, so GererNotification moves the report status to Error.
         value.BusinessResult.AddError(BusinessErrorKinds.Empty, sbMessage.ToString());

         // Only an actual exception is traced. A null exception still produces the localized error
         // text above.
         if (exception != null)
            AjouterExceptionDansErrlog(exception);

         GererNotification(value);
      }
      /// <inheritdoc/>
      public override void OnError(BusinessResult businessResult)
      {
         // Wraps the business result in a new notification with no message, so only its violations
         // reach the report.
         var sbMessage = new TNotification();
         sbMessage.BusinessResult = businessResult;
         GererNotification(sbMessage);
      }
      /// <inheritdoc/>
      public override void OnNext(TNotification value)
      {
         GererNotification(value);
      }
      /// <inheritdoc/>
      public override void OnProgress(int percentage, Executable.Enumeration.EtatTraitement etat, string detail)
      {
      }

      /// <summary>
      /// A null notification is ignored. Otherwise the merge into this.BusinessResult happens
      /// before the report check, so violations are kept even when CreerRapportSiBesoin fails and
      /// nothing is written.
      /// </summary>
      private void GererNotification(TNotification value)
      {
         if (value != null)
         {
            this.BusinessResult.Merge(value.BusinessResult);
            if(CreerRapportSiBesoin().IsSuccess)
            {
               var sbMessage = new StringBuilder();

               if (!value.Message.IsNullOrEmpty())
               {
                  sbMessage.AppendLine(value.Message);
               }
               // Each violation adds one formatted line. Error-level violations use the error
               // template, and every other level uses the warning template. The status is updated
               // once per violation, not once per notification.
               if (value.BusinessResult != null && value.BusinessResult.HasViolations())
               {
                  foreach (var error in value.BusinessResult.AllViolations())
                  {
                     if (error.Level == BusinessViolationLevel.Error)
                     {
                        sbMessage.AppendLine(string.Format(CultureInfo.InvariantCulture, ApplicationResources.Instance.GetStringByLanguage("Common.Echange.ExtractionIntegration.Basique.Message.RapportNotificationViolationError", CultureInfo.CurrentUICulture), error.Message));
                        MajStatutRapport(TreatmentState.Error);
                     }
                     else
                     {
                        sbMessage.AppendLine(string.Format(CultureInfo.InvariantCulture, ApplicationResources.Instance.GetStringByLanguage("Common.Echange.ExtractionIntegration.Basique.Message.RapportNotificationViolationWarning", CultureInfo.CurrentUICulture), error.Message));
                        MajStatutRapport(TreatmentState.Warning);
                     }
                  }
               }
               // One write per notification: the optional message line followed by all its
               // violation lines.
               EcrireDansRapport(sbMessage.ToString());
            }
         }
      }

      /// <summary>
      /// Subclasses create the report on first use. A failed result skips formatting and writing
      /// for the current notification.
      /// </summary>
      protected abstract BusinessResult CreerRapportSiBesoin();

      protected abstract BusinessResult EcrireDansRapport(string contenuRapport);

      protected abstract void AppliquerStatutRapport(TreatmentState etat);

      private void MajStatutRapport(TreatmentState etat)
      {
         // The status is applied only while no Error has been recorded. For violations Warning,
         // Error, Warning, AppliquerStatutRapport is called with Warning, then Error, and the
         // third call is skipped, leaving Error.
         if (!State.HasValue || !State.Value.HasFlag(TreatmentState.Error))
         {
            AppliquerStatutRapport(etat);
            State = etat;
         }
      }

      private void AjouterExceptionDansErrlog(Exception exception)
      {
         // Traces the report type through a localized template at Error level, then the full
         // exception text on a second line.
         Diagnostics.Trace.WriteLine(string.Format(CultureInfo.InvariantCulture, ApplicationResources.Instance.GetStringByLanguage("Common.Echange.ExtractionIntegration.Basique.DebugMessage.MsgLogException", CultureInfo.CurrentUICulture), this.Definition.TypeRapport.ToString()), Diagnostics.TraceLevel.Error);
         Diagnostics.Trace.WriteLine(exception.ToString(), Diagnostics.TraceLevel.Error);
      }
      #endregion Méthodes privées
   }
}
