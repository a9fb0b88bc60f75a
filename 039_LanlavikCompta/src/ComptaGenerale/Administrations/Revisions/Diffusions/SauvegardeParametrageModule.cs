/*
 * Lets the user pick worksheets and work programs of a perimeter and save the selected parametrage
 * to a zipped XML file, with a treatment report recorded through ITreatmentReportService. When the
 * manager moves to first, a blank entity is created and both lists are loaded from
 * IDiffusionParametrageStreamingService. A refresh reloads the lists. The save command checks for
 * duplicate worksheet codes, requires a selection, allows at most five programs and asks for the
 * file name, folder and target domain. It then fetches the settings to save, writes and zips the
 * file and saves a report. The user perimeter id is looked up once and cached for loading and
 * duplicate checks.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;
using System.IO;
using System.Runtime.Serialization;
using System.Text;
using System.Windows;
using System.Xml;

using Lanlavik;
using Lanlavik.Data;
using Lanlavik.Diagnostics;
using Lanlavik.Diagnostics.Tracing;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Input;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.UIRules;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Compta.ComptaGenerale.Transverses.Perimetres;
using Lanlavik.CFGIP.Common;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Progiciel;
using Lanlavik.Progiciel.Windows;
using Ionic.Zip;
using Lanlavik.Progiciel.Treatment;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions
{
  public class SauvegardeParametrageModule : UIItemModule<DiffusionParametrageUI, SauvegardeParametrage.DiffusionParametrageUIView>, IFournisseurPerimetre
  {
    /// <summary>
    /// Guid.Empty means the perimeter has not been looked up yet. PerimetreUtilisateurId fills this
    /// field on first read.
    /// </summary>
    private Guid _perimetreUtilisateurId = Guid.Empty;

    public SauvegardeParametrageModule()
    {
      // Both events end in ChargerDonneesAffichage. The first-move handler also replaces the
      // entity before loading.
      this.Manager.RefreshExecuted += new EventHandler<ExecutedEventArgs>(Manager_RefreshExecuted);
      this.Manager.FirstExecuted += new EventHandler<ExecutedEventArgs>(Manager_FirstExecuted);
    }

    private void Manager_RefreshExecuted(object sender, ExecutedEventArgs e)
    {
      ChargerDonneesAffichage();
    }

    /// <summary>
    /// Vérifie que la bibliothèque des feuilles ne contient pas des feuilles portant le même code
    /// </summary>
    private bool VerifierBibliothequeFeuilles()
    {
      // A null or empty worksheet list counts as valid and returns true without calling the
      // duplicate check.
      if (this.CurrentEntity.Feuilles != null && this.CurrentEntity.Feuilles.HasElement())
      {
        List<FeuilTrvDiffusionUI> listeFeuillesDoublons = DiffusionParametrageUIRules.VerifierDoublonsFeuilles(this.CurrentEntity.Feuilles, PerimetreUtilisateurId);
        if (listeFeuillesDoublons != null && listeFeuillesDoublons.HasElement())
        {
          string message = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrageForm.MessageDoublons");
          // Shows at most 15 duplicates, each with its code and perimeter label. With 20
          // duplicates the message lists entries 0 to 14, then adds one "..." line. Each entry
          // makes its own label lookup.
          for (int i = 0; i < listeFeuillesDoublons.Count && i < 15; i++)
          {
            FeuilTrvDiffusionUI feuille = listeFeuillesDoublons[i];
            message += "\nCode " + feuille.Code + " Périmètre " + this.InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription).DonnerLibellePerimetre(feuille.PerimetreId).Value;
          }
          if (listeFeuillesDoublons.Count > 15) message += "\n...";
          DialogBox.ShowMessage(message, MessageBoxButton.OK);

          // Returning false stops the save command before the selection checks and the dialog.
          return false;
        }
      }
      return true;
    }

    private void Manager_FirstExecuted(object sender, ExecutedEventArgs e)
    {
      // The new entity gets a fresh Id and empty lists, so both lists exist even when the load
      // below returns nothing for them.
      this.CurrentEntity = new DiffusionParametrageUI
      {
        Id = Guid.NewGuid()
        ,
        Feuilles = new List<FeuilTrvDiffusionUI>()
        ,
        Programmes = new List<ProgTrvDiffusionUI>()
      };
      ChargerDonneesAffichage();
    }

    /// <summary>
    /// Chargement des données d'affichage
    /// </summary>
    private void ChargerDonneesAffichage()
    {
      Lanlavik.Wait.EnableWaitStatus();
      DiffusionParametrageParametres donneesFiltres = new DiffusionParametrageParametres
      {
        PerimetreId = this.PerimetreUtilisateurId
      };
      DataContractSerializer serialisateur = new DataContractSerializer(typeof(DiffusionParametrageReponse));
      IDiffusionParametrageStreamingService service = ServiceProviderHelper<IDiffusionParametrageStreamingService>.Instance;
      try
      {
        // The streamed response is disposed at the end of the using block. The service is released
        // in finally, even when reading fails.
        using (StreamResponse streamLoadBudget = service.ChargerDonneesAffichageDiffusionParametrage(donneesFiltres))
        {
          // The stream is deserialized only when the business result passes CheckBusinessResult.
          // Otherwise both lists keep their current content.
          if (this.CheckBusinessResult(streamLoadBudget.Br))
          {
            DiffusionParametrageReponse reponse = (DiffusionParametrageReponse)serialisateur.ReadObject(streamLoadBudget.Stream);
            // A null or empty list in the response leaves the current list as it is rather than
            // clearing it.
            if (!reponse.ListeDiffusionParametrageFeuilTrv.IsNullOrEmpty())
            {
              CurrentItem.SetValueWithoutEdit(DiffusionParametrageUIView.FeuillesProperty, DiffusionParametrageUIRules.ConstruireListeFeuilTrvDiffusionUI(reponse.ListeDiffusionParametrageFeuilTrv));
            }
            if (!reponse.ListeDiffusionParametrageProgTrv.IsNullOrEmpty())
            {
              CurrentItem.SetValueWithoutEdit(DiffusionParametrageUIView.ProgrammesProperty, DiffusionParametrageUIRules.ConstruireListeProgTrvDiffusionUI(reponse.ListeDiffusionParametrageProgTrv));
            }
          }
        }
      }
      finally
      {
        ServiceStreamingHelper.LibererServiceStreaming(service);
      }
      Lanlavik.Wait.DisableWaitStatus();
    }

    public ViewCommand SauvegarderCommand
    {
      get { return GetValue(SauvegarderCommandProperty); }
    }

    /// <summary>
    /// The command handler is static and receives the module as e.EntityView. That is why the save
    /// helpers below are static and take the event args or plain values.
    /// </summary>
    public static readonly ViewCommandProperty<SauvegardeParametrageModule> SauvegarderCommandProperty = new ViewCommandProperty<SauvegardeParametrageModule>("SauvegarderCommand", SauvegarderCommandProperty_Execute);
    private static void SauvegarderCommandProperty_Execute(object sender, ViewCommandExecutedEventArgs<SauvegardeParametrageModule> e)
    {
      if (e.EntityView.VerifierBibliothequeFeuilles())
      {
        //Vérification qu'il existe des programmes ou feuilles sélectionnés
        bool possedeUnProgrammeSelectionne = e.EntityView.CurrentItem.Programmes.SelectedItems != null && e.EntityView.CurrentItem.Programmes.SelectedItems.HasElement();
        if ((e.EntityView.CurrentItem.Feuilles.SelectedItems != null && e.EntityView.CurrentItem.Feuilles.SelectedItems.HasElement()) || possedeUnProgrammeSelectionne)
        {
          // Six or more selected programs block the save with an error message, while exactly five
          // pass. Worksheets have no count limit here.
          if (possedeUnProgrammeSelectionne && e.EntityView.CurrentItem.Programmes.SelectedItems.Count > 5)
          {
            DialogBox.ShowMessage("ComptaGenerale.Administrations.Revisions.Diffusions.Erreurs.ErreurLimiterNbProgTrv", MessageBoxButton.OK);
          }
          else
          {
            #region TMA - Sauvegarde des informations de l'IHM de la fenêtre de saisie des caractéristiques

            CaracteristiquesSauvegardeUI caracteristiques = new CaracteristiquesSauvegardeUI();
            caracteristiques.Key = System.Guid.NewGuid();

            // The save perimeter comes from the domain in EntreeComptaUIContext, not from
            // PerimetreUtilisateurId. When its value is null, the command ends at this point.
            var perimetre = e.EntityView.InstanceFor<PerimetreDataProvider>(Lanlavik.CFGIP.Common.PerimetreDataProvider.DefaultDescription).DonnerPerimetreParDomaineId(Lanlavik.Compta.Common.EntreeComptaUIContext.DefaultContext.IdDomaine);
            e.EntityView.CheckBusinessResult(perimetre);
            if (perimetre.Value != null)
            {
              DiffusionParametrageParametres parametres = DiffusionParametrageUIRules.ConstruireDiffusionParametrageParametres(e.EntityView, Lanlavik.Compta.Common.EntreeComptaUIContext.DefaultContext.CodeCollaborateur, perimetre.Value.Id);

              // Prefills the dialog with the last diffusion folder from ParametresProgTravail, an
              // empty name, an empty target domain and an empty allowed-domain list.
              InitialiserCaracteristiques(ref caracteristiques, parametres);

              // Saving goes ahead only when the dialog returns Yes and both the file name and the
              // folder are filled in. Any other outcome ends the command without saving.
              if (UIFormProxy<CaracteristiquesSauvegardeFormProxy>.Instance.OuvrirCaracteristiquesSauvegarde(caracteristiques) == DialogResult.Yes
                  && caracteristiques != null && !string.IsNullOrEmpty(caracteristiques.NomFichier) && !string.IsNullOrEmpty(caracteristiques.CheminFichier))
              {
                parametres = InitialiserParametresFin(parametres, caracteristiques);

                SauvegarderParametrages(e, parametres, caracteristiques.ListeDomaineAutorise);
              }
            }

            #endregion
          }
        }
        else
        {
          DialogBox.ShowMessage("ComptaGenerale.Administrations.Revisions.Diffusions.Erreurs.ErreurAucuneSelection", MessageBoxButton.OK);
        }
      }
    }

    private static void InitialiserCaracteristiques(ref CaracteristiquesSauvegardeUI caracteristiques, DiffusionParametrageParametres parametres)
    {
      caracteristiques.EstProprietaireParametrageADiffuser = parametres.EstProprietaireParametrageADiffuser;
      caracteristiques.EstRemonteeDomaineAutorise = false;
      caracteristiques.CheminFichier = ParametresProgTravail.Default.DernierCheminParmetrageDiffuse;
      caracteristiques.DomaineDestinataire = string.Empty;
      caracteristiques.NomFichier = string.Empty;
      caracteristiques.ListeDomaineAutorise = new List<DomaineAutoriseParametrage>();
    }

    private static DiffusionParametrageParametres InitialiserParametresFin(DiffusionParametrageParametres parametres, CaracteristiquesSauvegardeUI caracteristiques)
    {
      // Joins folder and name with SecurePath.SecureCombine. Path.GetExtension returns the last
      // extension with its dot, and Equals compares ordinally and case-sensitively. So a name with
      // another extension, a differently cased one or none at all gets the diffusion extension set
      // by Path.ChangeExtension.
      parametres.CheminDestinationFichier = Lanlavik.SecurePath.SecureCombine(caracteristiques.CheminFichier, caracteristiques.NomFichier);
      if (!Path.GetExtension(parametres.CheminDestinationFichier).Equals(DiffusionParametrageUIRules.ExtensionFichierDiffusion))
      {
        parametres.CheminDestinationFichier = Path.ChangeExtension(parametres.CheminDestinationFichier, DiffusionParametrageUIRules.ExtensionFichierDiffusion);
      }
      if (caracteristiques.TransfererProprieteDomaine)
      {
        // DomaineDestination is set only when a property transfer is requested. int.Parse uses the
        // current culture and throws FormatException unless DomaineDestinataire holds an integer.
        parametres.DomaineDestination = int.Parse(caracteristiques.DomaineDestinataire, CultureInfo.CurrentCulture);
      }

      return parametres;
    }

    private static void SauvegarderParametrages(ViewCommandExecutedEventArgs<SauvegardeParametrageModule> e, DiffusionParametrageParametres parametres, List<DomaineAutoriseParametrage> listeDomaineAutorise)
    {
      Lanlavik.Wait.EnableWaitStatus();
      // br gathers every outcome shown to the user. br2 holds only the errors caught while writing
      // and the error report built for an IOException.
      var br = new BusinessResult();
      var br2 = new BusinessResult<TreatmentReport>();

      DataContractSerializer serialisateur = new DataContractSerializer(typeof(DiffusionParametrageReponse));
      DiffusionParametrage diffusionParametrage = null;
      // The report data and the file both use DomaineDestination as text, in whatever value the
      // parameters carry.
      DiffusionParametrageDonneesRapport donneesRapport = DiffusionParametrageUIRules.ConstruireDonneesRapport(true, parametres.DomaineDestination.ToString(CultureInfo.CurrentCulture));

      IDiffusionParametrageStreamingService service = ServiceProviderHelper<IDiffusionParametrageStreamingService>.Instance;

      using (StreamResponse streamLoadBudget = service.ChargerParametrageASauvegarder(parametres))
      {
        br.Merge(streamLoadBudget.Br);
        // Reading the response, writing the file and saving any error report happen only when
        // loading succeeded.
        if (br.IsSuccess)
        {
          try
          {
            DiffusionParametrageReponse reponse = (DiffusionParametrageReponse)serialisateur.ReadObject(streamLoadBudget.Stream);
            if (reponse.ParametrageASauvegarder != null)
            {
              diffusionParametrage = reponse.ParametrageASauvegarder;
              // The domains chosen in the dialog are attached before serialization, so they are
              // written into the file.
              diffusionParametrage.ListeDomaineAutorise = listeDomaineAutorise;
              br.Merge(CreerEtEnregistreFichierSauvegardeZip(diffusionParametrage, parametres.CheminDestinationFichier, parametres.DomaineDestination.ToString(CultureInfo.CurrentCulture), donneesRapport));
            }
          }
          catch (UnauthorizedAccessException)
          {
            // A write-permission failure becomes an inaccessible-path error with no report value.
            // Other IO errors become an error report carrying the exception message.
            br2.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Administrations.Revisions.Diffusions.Erreurs.CheminInaccessible");
            br.Merge(br2);
          }
          catch (IOException ex)
          {
            br2.Value = DiffusionParametrageUIRules.ConstruireRapportEnErreur(true, ex.Message);
            br.Merge(br2);
          }
          finally
          {
            // An error report is saved only when br2 failed and holds a report. The
            // UnauthorizedAccessException branch sets no Value, so it saves no report.
            if (!br2.IsSuccess && br2.Value != null)
            {
              TreatmentReportParameters treatmentReportParameters = new TreatmentReportParameters();
              treatmentReportParameters.TreatmentReports = new List<TreatmentReport>();
              treatmentReportParameters.TreatmentReports.Add(br2.Value);

              using (StreamResponse stream = ServiceProviderHelper<ITreatmentReportService>.Instance.Save(treatmentReportParameters))
              {
                br.Merge(stream.Br);
              }
            }
            ServiceStreamingHelper.LibererServiceStreaming(service);
          }
        }
      }
      Lanlavik.Wait.DisableWaitStatus();

      // The completion message shows only when every merged result passes.
      if (e.EntityView.CheckBusinessResult(br))
      {
        DialogBox.ShowMessage("ComptaGenerale.Administrations.Revisions.Diffusions.DiffusionParametrage.TraitementTermine", MessageBoxButton.OK);
      }
    }

    private static BusinessResult CreerEtEnregistreFichierSauvegardeZip(DiffusionParametrage diffusionParametrage, string cheminDestinationFichier, string domaineDestinataire, DiffusionParametrageDonneesRapport donneesRapport)
    {
      BusinessResult br = new BusinessResult();
      // CheckPath vets the destination before File.Create creates the file or truncates an
      // existing one.
      string cheminFichier = Lanlavik.SecurePath.CheckPath(cheminDestinationFichier);
      using (FileStream fileDestination = File.Create(cheminFichier))
      {
        using (XmlTextWriter writer = new XmlTextWriter(fileDestination, Encoding.UTF8))
        {
          writer.Formatting = Formatting.Indented;
          // The extra known types from FiltreEvolueComptaRules let the serializer write the filter
          // types they list when these appear inside the settings.
          DataContractSerializer serialisateur = new DataContractSerializer(typeof(DiffusionParametrage), FiltreEvolueComptaRules.DonnerListeTypePourFiltreEvolueCompta());
          serialisateur.WriteObject(writer, diffusionParametrage);
        }
      }

      using (ZipFile zip = new ZipFile())
      {
        // The XML file is added at the archive root through the empty directory path. The archive
        // is then saved to the same path, so the final file at cheminFichier is the zip holding
        // the XML.
        zip.AddFile(cheminFichier, string.Empty);
        zip.Save(cheminFichier);
      }

      // The program and worksheet report parts are each built against the perimeter list carried
      // by the settings.
      string descriptionTraitement1 = DiffusionParametrageRules.ConstruireRapportPartieProgTrv(diffusionParametrage.listeProgTrv, diffusionParametrage.listePerimetre);
      string descriptionTraitement2 = DiffusionParametrageRules.ConstruireRapportPartieFeuilles(diffusionParametrage.listeFeuilTrv, diffusionParametrage.listePerimetre);

      // The success report records the file path, the target domain, and the source domain and
      // folder code from the current accounting context.
      TreatmentReport rapportFichierCree = DiffusionParametrageRules.ConstruireRapportDiffusion(
        true,
        donneesRapport,
        cheminFichier,
        descriptionTraitement1,
        descriptionTraitement2,
        domaineDestinataire,
        EntreeComptaUIContext.DefaultContext.IdDomaine,
        EntreeComptaUIContext.DefaultContext.CodeDossier
      );

      TreatmentReportParameters treatmentReportParameters = new TreatmentReportParameters();
      treatmentReportParameters.TreatmentReports = new List<TreatmentReport>();
      treatmentReportParameters.TreatmentReports.Add(rapportFichierCree);

      using (StreamResponse stream = ServiceProviderHelper<ITreatmentReportService>.Instance.Save(treatmentReportParameters))
      {
        br.Merge(stream.Br);
      }

      return br;
    }

    public System.Guid PerimetreUtilisateurId
    {
      get
      {
        // While the cached id is Guid.Empty, each read looks up the perimeter of
        // ClientContext.Current.DomainId. Once it is set, the stored id is returned without
        // another lookup.
        if (GuidHelper.IsEqual(_perimetreUtilisateurId, Guid.Empty))
        {
          _perimetreUtilisateurId = this.InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription).DonnerPerimetreParDomaineId(Lanlavik.Progiciel.ServiceModel.ClientContext.Current.DomainId).Value.Id;
        }
        return _perimetreUtilisateurId;
      }
    }

    /// <summary>
    /// Méthode pour savoir sur quel périmètre on travaille
    /// </summary>
    public string DonnerLibellePerimetre(Guid perimetreId)
    {
      // The result goes through CheckBusinessResult first. The label is returned only on success
      // with a non-null value, otherwise an empty string.
      Lanlavik.Data.BusinessResult<string> br = this.InstanceFor<PerimetreDataProvider>(PerimetreDataProvider.DefaultDescription).DonnerLibellePerimetre(perimetreId);
      this.CheckBusinessResult(br);
      if (br.IsSuccess && br.Value != null)
      {
        return br.Value;
      }
      return string.Empty;
    }
  }
}
