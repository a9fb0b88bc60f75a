using System;

using Lanlavik.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Entities;
using Lanlavik.Compta.Common.ApplicationParametree;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.Treatment;
using Lanlavik.Progiciel.Windows.Controls.Treatment;
using Lanlavik.ServiceModel;
using Lanlavik.ServiceModel.Streaming;
using Lanlavik.Windows;
using System.Runtime.Serialization;
using Lanlavik.Compta.Common.Attributes;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
  /// <summary>
  /// Classe de traitement d'intégration de fichiers au format IND 
  /// </summary>
  public class TraitementIntegrationFichiersINDUI : TraitementIntegrationFichiersIND
  {
    #region Constructeur
    /// <summary>
    /// Constructeur
    /// </summary>
    /// <param name="definition">Définition du traitement ordonné</param>
    /// <param name="notifiable">Composant permettant de notifier le client web avec Lanlavik.Data.BusinessRule.Violation</param>
    /// <param name="comportementEnCasErreur">Comportement du traitement en cas d'erreur</param>
    /// <param name="donneesPartagees">les données transmises entre les traitements ordonnés</param>
    public TraitementIntegrationFichiersINDUI(DefinitionTraitementOrdonneBase definition
                                            , NotifiableTraitementsOrdonnes notifiable
                                            , TypeComportementEnErreur comportementEnCasErreur
                                            , DonneesPartageesEntreTraitementsOrdonnes donneesPartagees)
                                            : base(definition, notifiable, comportementEnCasErreur, donneesPartagees) { }
    #endregion

        #region ProtectedMethods
    /// <summary>
    /// Exécution du traitement
    /// </summary>
    /// <returns>résultat du traitement</returns>
    protected override BusinessResult ExecuteInterne()
    {
      // This result starts empty and nothing below adds to it. The outcome of the import reaches
      // the user only through the report id returned next.
      BusinessResult  resultat = new BusinessResult();

      // A null or empty id means no report was produced, so nothing is loaded or shown.
      Guid? treatmentReportId = TraiteFichiersInd();
      // Si le traitement n'est pas lancé en silence et que le fichier a bien été traité
      if (!Definition.EstTraitementSilencieux && !treatmentReportId.IsNullOrEmpty())
      {
        //On récupère le TreatmentReport
        TreatmentReport treatmentReport = new TreatmentReport()
        {
          DomainId = UIContextBase<EntreeComptaUIContext>.DefaultContext.IdDomaine,
          TreatmentType = new TreatmentType(),
          Id = (Guid)treatmentReportId
        };
        // The report is identified by three values: the current domain, the LANLAVIK treatment type
        // and the id returned by the import.
        treatmentReport.TreatmentType.Id = (short)EnumHelper.GetNumericValue<EnumTreatmentType>(EnumTreatmentType.LANLAVIK);

        //On charge le TreatmentReport
        TreatmentReportParameters parameters = new TreatmentReportParameters();
        // Load takes a list, but here it holds only the one report to fetch, so only the first
        // returned entry is used below.
        parameters.TreatmentReports = new System.Collections.Generic.List<TreatmentReport>();
        parameters.TreatmentReports.Add(treatmentReport);
        // The dialog opens inside this block, so the response is disposed only after the user
        // closes it.
        using (StreamResponse response = ServiceProviderHelper<ITreatmentReportService>.Instance.Load(parameters))
        {
          // The stream is read before the success flag is checked.
          TreatmentReportResponse content = (TreatmentReportResponse)new DataContractSerializer(typeof(TreatmentReportResponse)).ReadObject(response.Stream);
          // On affiche la fiche de traitement s'il y'en a un et qu'on ne passe pas le paramètre QuitAuto 
          if (response.Br.IsSuccess && !content.TreatmentReports.IsNullOrEmpty())
          {
            TreatmentReport treatmentReportToShow = content.TreatmentReports[0];
            // QuitAuto counts as false when it is absent from the command line. When it is set,
            // the modal dialog is skipped, because nobody would be there to close it.
            if (treatmentReportToShow != null && !CommandLineHelper.GetBooleanFlag(CstLigneCommandeTechnique.QUITAUTO, false))
            {
              // This call is modal, so the step does not return until the report window is closed.
              TreatmentDetailForm.ShowDialog(new TreatmentDetailParameters()
                      {
                        TreatmentReport = treatmentReportToShow
                      });
            }
          }
        }
      }

      return resultat;
    }
    #endregion
  }
}
