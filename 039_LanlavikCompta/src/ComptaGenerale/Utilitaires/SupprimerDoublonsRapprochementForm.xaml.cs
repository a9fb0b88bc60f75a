/*
 * Runs the duplicate bank-reconciliation check when the dialog's OK button is clicked. The user
 * first picks companies in a multi-select lookup. The utility service then detects duplicate
 * dossiers among them, and the user is shown up to 25 of them and asked to confirm the correction.
 * The text and state of each step are accumulated in `texteRapport` and `etatRapport`, which are
 * passed by `ref` into `GererResultatMessageBox`. At the end they are stored in one treatment
 * report, which is saved and shown in the report list.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Data;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Progiciel.Treatment;
using Lanlavik.Progiciel.Windows;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.Utilitaires
{
  /// <summary>
  /// Feuille de supprimer les doublons de rapprochement
  /// </summary>
  public partial class SupprimerDoublonsRapprochementForm : UIForm
  {
    /// <summary>
    /// Constructeur.
    /// </summary>
    public SupprimerDoublonsRapprochementForm()
    {
      this.InitializeComponent();
      // The handler is wired here and ignores every dialog action other than OK.
      this.DialogButtonClick += SupprimerDoublonsRapprochement_DialogButtonClick;
    }


    /// <summary>
    /// Gérer le clic sur le bouton OK.
    /// </summary>
    private void SupprimerDoublonsRapprochement_DialogButtonClick(object sender, DialogHostButtonClickEventArgs e)
    {
      // Si on a cliqué sur le bouton OK. 
      if (e.Action == DialogHostFlags.OK )
      {
        // Demander quels dossiers.
        BusinessResult<List<Guid>> brDossiers = SelectionnerDossiers();

        // S'il y a une anomalie ou si on a pas sélectionné de dossiers, arrêter.
        if (brDossiers.HasViolations() || brDossiers.Value.IsEmpty())
        {
          // A cancelled lookup returns an empty list with no violations, so cancelling also ends
          // here. No report is created or saved in that case.
          UIBusinessResultHelper.ShowViolations(brDossiers, false);
          return;
        }

        Wait.ShowWaitStatus();

        // The report is created before detection so its StartDate covers the whole run. EndDate is
        // set only when the report is saved.
        TreatmentReport rapportTraitement = InitialiserRapportTraitement();
        // Initialiser le texte du rapport.
        string texteRapport = string.Empty;
        // The state starts as Success and is only replaced by a non-Success state from a later
        // step.
        TreatmentState etatRapport = TreatmentState.Success;

        // Détecter les dossiers doublons.
        string texteDetection;
        TreatmentState etatRapportDetection;
        // Besides the duplicate dossiers, the service returns its own report text and state
        // through the out parameters.
        BusinessResult<List<Dossier>> brDetection = ServiceProviderHelper<IUtilitaireService>.Instance.DetecterDossierDoublonRapprochementBancaire(brDossiers.Value, out texteDetection, out etatRapportDetection);

        // S'il y a eu des erreurs, les afficher puis quitter.
        if (brDetection.HasViolations())
        {
          UIBusinessResultHelper.ShowViolations(brDetection, false);
          // Returning here skips saving, so a failed detection leaves no treatment report.
          return;
        }

        // Écrire le texte de détection dans le texte du traitement.
        texteRapport += texteDetection;
        if (etatRapportDetection != TreatmentState.Success)
        {
          // For example, a Warning from detection becomes the report's state, and the correction
          // step keeps that Warning.
          etatRapport = etatRapportDetection;
        }

        // S'il y a des dossiers doublons,
        if (brDetection.Value.HasElement())
        {
          // Lister les dossiers doublons.
          StringBuilder texteDossiersDoublons = ListerDossiers(brDetection.Value);
          // Demander la correction.
          MessageBoxResult result = DialogBox.ShowMessage("ComptaGenerale.Utilitaires.CorrigerDoublonRapprochementBancaire.DemandeCorrectionDoublons", MessageBoxButton.YesNo, texteDossiersDoublons.ToString(), brDetection.Value.Count);
          // The text and state go by reference so the user's answer and the correction output land
          // in the same report.
          GererResultatMessageBox(ref texteRapport, ref etatRapport, brDetection, result);
        }
        // Sinon,
        else
        {
          // Indiquer qu'il n'y a pas de dossiers doublons.
          texteRapport += ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.CorrigerDoublonRapprochementBancaire.PasDossiersDoublons");
        }


        // This is reached after a refused correction, an accepted correction, or when no
        // duplicates were found. The response is disposed after the list is shown.
        using (StreamResponse response = EnregistrerRapportTraitement(ref rapportTraitement, etatRapport, texteRapport))
        {
          // En cas d'anomalie.
          if (response.Br.HasViolations())
          {
            // Afficher les erreurs régulières.
            UIBusinessResultHelper.ShowViolations(response.Br, false);
          }
          // The list shows the local report object even when saving produced violations.
          UIFormProxy<ListeRapportTraitementFormProxy>.Instance.AfficherListeRapports(ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.CorrigerDoublonRapprochementBancaire.TitreRapport"), new List<TreatmentReport>() { rapportTraitement });
        }
      }
    }

    /// <summary>
    /// Gérer le résultat d'une mssage box.
    /// </summary>
    private static void GererResultatMessageBox(ref string texteRapport, ref TreatmentState etatRapport, BusinessResult<List<Dossier>> brDetection, MessageBoxResult result)
    {
      // S'il a demandé la correction,
      if (result == MessageBoxResult.Yes)
      {
        // The user's answer is written before the correction output so the report reads in order.
        texteRapport += ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.CorrigerDoublonRapprochementBancaire.CorrectionDemandeeOui");
        texteRapport += Environment.NewLine;

        // Lancer le balayage.
        string texteCorrection;
        TreatmentState etatRapportCorrection;
        // Only the Ids of the detected dossiers are sent, along with the current collaborator
        // code.
        BusinessResult brCorrection = ServiceProviderHelper<IUtilitaireService>.Instance
                                                                               .CorrigerDoublonRapprochementBancaire(UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur,
                                                                                                                                                  brDetection.Value
                                                                                                                                                             .Select(d => d.Id)
                                                                                                                                                             .ToList(),
                                                                                                                                                  out texteCorrection,
                                                                                                                                                  out etatRapportCorrection);
        // En cas d'anomalie.
        if (brCorrection.HasViolations())
        {
          // Afficher les erreurs régulières.
          UIBusinessResultHelper.ShowViolations(brCorrection, false);
        }

        // The correction text is appended even when `brCorrection` had violations.
        texteRapport += texteCorrection;
        // A Warning already set by detection is kept. Otherwise any non-Success correction state
        // replaces the current one: Success then Error gives Error.
        if (etatRapportCorrection != TreatmentState.Success &&
            etatRapport != TreatmentState.Warning)
        {
          etatRapport = etatRapportCorrection;
        }
      }
      // Sinon, s'il n'a pas demandé la correction,
      else
      {
        // Any answer other than Yes, including No, is recorded as a refusal.
        texteRapport += ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.CorrigerDoublonRapprochementBancaire.CorrectionDemandeeNon");
        texteRapport += Environment.NewLine;
      }
    }

    /// <summary>
    /// Lister les dossiers doublons dans un string builder.
    /// </summary>
    private static StringBuilder ListerDossiers(List<Dossier> dossiers)
    {
      // The text is the body of the confirmation message; the message also receives the full count
      // of duplicates separately.
      StringBuilder texteDossiersDoublons = new StringBuilder();
      int cptDossiers = 0;
      foreach (Dossier dossier in dossiers)
      {
        cptDossiers++;
        // Each dossier is listed by its Code on its own indented bullet line.
        texteDossiersDoublons.AppendFormatLine("\t- {0}", dossier.Code);
        // Ne pas lister plus de 25 dossiers.
        if (cptDossiers > 24)
        {
          // The counter is checked after appending, so at most 25 codes are listed before the
          // ellipsis. With 30 dossiers, 25 codes and then "..." are shown. With exactly 25, the
          // ellipsis is still added.
          texteDossiersDoublons.AppendFormatLine("\t...");
          break;
        }
      }
      return texteDossiersDoublons;
    }

    #region Lookup
    /// <summary>
    /// Sélectionner les dossiers où vérifier.
    /// L'anomalie retournée peut affecter la propriété Value.
    /// </summary>
    private static BusinessResult<List<Guid>> SelectionnerDossiers()
    {
      // Value is set to an empty list up front, so the caller's emptiness check works when the
      // lookup is cancelled.
      BusinessResult<List<Guid>> br = new BusinessResult<List<Guid>>();

      br.Value = new List<Guid>();

      LookupHelper lookup = LookupHelper.CreateHelper();
      lookup.KindId = "CO.ChoixEntreprise.ChoixEntrepriseLookupKind";
      // The lookup opens with no company preselected and allows several keys to be chosen.
      lookup.SelectedKeys = new List<Guid>();
      lookup.IsMultiSelection = true;
      if (lookup.ShowDialog() == DialogResult.OK)
      {
        // En cas d'aucun item de sélectionné.
        if (lookup.SelectedKeys.Count == 0)
        {
          // A warning is added and Value stays the empty list. The caller stops because of either
          // the violation or the empty check.
          br.AddWarning(COBusinessErrorKinds.ValeurHorsIntervalle, "ComptaGenerale.Utilitaires.CorrigerDoublonRapprochementBancaire.SelectionnerAuMoinsUnDossier");

          return br;
        }

        // The lookup's own key collection becomes the result value.
        br.Value = (List<Guid>) lookup.SelectedKeys;
      }

      return br;
    }
    #endregion

    #region Rapport de traitement
    /// <summary>
    /// Initialiser le rapport de traitement.
    /// </summary>
    private static TreatmentReport InitialiserRapportTraitement()
    {
      TreatmentReport rapportTraitement = new TreatmentReport();
      // The new Guid identifies this run's report when it is saved and displayed.
      rapportTraitement.Id = Guid.NewGuid();
      rapportTraitement.StartDate = DateTime.Now;
      rapportTraitement.ComputerName = Environment.MachineName;
      rapportTraitement.Title = ApplicationResources.Instance.GetString("ComptaGenerale.Utilitaires.CorrigerDoublonRapprochementBancaire.TitreRapport");
      rapportTraitement.DomainId = ClientContext.Current.DomainId; 
      // The user code comes from the same UI context whose collaborator code is passed to the
      // correction service.
      rapportTraitement.UserCode = UIContextBase<EntreeComptaUIContext>.DefaultContext.CodeCollaborateur;
      rapportTraitement.TreatmentType = new TreatmentType();
      // The treatment type Id is the numeric value of the enum member, narrowed to short.
      rapportTraitement.TreatmentType.Id = (short)EnumHelper.GetNumericValue(EnumTreatmentType.SupprimerDoublonsRapprochementBancaire);
      return rapportTraitement;
    }

    /// <summary>
    /// Enregistrer le rapport de traitement.
    /// </summary>
    private static StreamResponse EnregistrerRapportTraitement(ref TreatmentReport rapport, TreatmentState etatRapport, string texteRapport)
    {
      rapport.TreatmentState = etatRapport;
      rapport.EndDate = DateTime.Now;
      // The accumulated text is stored as a character array in Comment, together with the final
      // state and end time.
      rapport.Comment = texteRapport.ToCharArray();
      TreatmentReportParameters treatmentReportParameters = new TreatmentReportParameters();
      treatmentReportParameters.TreatmentReports = new List<TreatmentReport>();
      treatmentReportParameters.TreatmentReports.Add(rapport);
      // The single report is wrapped in a parameter list for `Save`. The returned `StreamResponse`
      // is owned and disposed by the caller.
      return ServiceProviderHelper<ITreatmentReportService>.Instance
                                                           .Save(treatmentReportParameters);
    }
    #endregion

  }
}
