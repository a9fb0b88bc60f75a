using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.Constantes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.UIRules;
using Lanlavik.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC
{
  /// <summary>
  /// Module de l'export du plan comptable du dossier courant vers un fichier CSV : l'intervalle de comptes
  /// et la demande des comptes auxiliaires sont saisis, l'extraction est faite par le pilote d'envoi dans un
  /// répertoire de travail, puis le fichier produit est copié à l'emplacement choisi par l'utilisateur.
  /// </summary>
  public class ExportPCModule : UIItemModule<ExportPCUI, ExportPC.ExportPCUIView>
  {
    /// <summary>ctor</summary>
    public ExportPCModule()
    {
      Manager.SaveExecuted += new EventHandler<ExecutedEventArgs>(Manager_SaveExecuted);
    }

    #region Private members

    /// <summary>Répertoire de travail de la brique qui exécute réellement l'extraction</summary>
    private DirectoryInfo RepertoireTravailBrique { get; set; }

    /// <summary>Progression de l'échange</summary>
    private ProgressionEchange Notifieur { get; set; }

    #endregion

    /// <summary>
    /// Lors de l'initialisation du module : l'export porte sur un nouvel objet (intervalle de tous les comptes
    /// par défaut)
    /// </summary>
    public override void OnInitialized()
    {
      base.OnInitialized();
      Manager.Add();
    }

    #region Event handlers

    /// <summary>
    /// Bouton ok pressé : choix du fichier de destination puis export
    /// </summary>
    /// <param name="sender">Expéditeur</param>
    /// <param name="e">Arguments</param>
    private void Manager_SaveExecuted(object sender, ExecutedEventArgs e)
    {
      if (CurrentItem == null)
      {
        e.Success = false;
        return;
      }

      SaveFileDialog saveFileDialog = new SaveFileDialog()
      {
        InitialDirectory = ParametresInterfacesPC.Default.DernierCheminUtilise,
        FileName = CstInterfacesPC.FICHIERCSV,
        Filter = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.ImportPCForm.ExtensionCSV", CultureInfo.CurrentUICulture),
        OverwritePrompt = true
      };
      if (saveFileDialog.ShowDialog() != System.Windows.Forms.DialogResult.OK)
      {
        e.Success = false;
        return;
      }

      try
      {
        BusinessResult br = ExecuterExportPC(saveFileDialog.FileName);
        e.Success = CheckBusinessResult(br);
        if (e.Success)
        {
          //Mémorisation du chemin du fichier
          ParametresInterfacesPC.Default.DernierCheminUtilise = Path.GetDirectoryName(saveFileDialog.FileName);
          ParametresInterfacesPC.Default.Save();
        }
      }
      finally
      {
        //Quelque soit le résultat, on supprime le répertoire de travail
        if (RepertoireTravailBrique != null && Directory.Exists(RepertoireTravailBrique.FullName))
        {
          RepertoireTravailBrique.Delete(true);
        }
      }
    }

    /// <summary>
    /// Arrêt du pilote, on ferme la fenetre de progression
    /// </summary>
    private void PiloteClient_ExecutionTerminee(object sender, EventArgs e)
    {
      Notifieur.AnnulerProgression();
    }

    #endregion

    /// <summary>
    /// Exécution de l'export dans le répertoire de travail, puis copie du fichier produit vers le fichier choisi
    /// </summary>
    /// <param name="fichierDestination">Fichier choisi par l'utilisateur</param>
    private BusinessResult ExecuterExportPC(string fichierDestination)
    {
      BusinessResult br = new BusinessResult();
      DefinitionInterfacesPC defPlaced = InitialiserDefinition(br);
      if (!br.IsSuccess)
      {
        return br;
      }

      RepertoireTravailBrique = EchangePrestUIRulesBase.CreerRepertoireTravailBrique(Guid.NewGuid());
      ContexteSQLVersFichierFormatCSVInterfacesPC contexteSQLVersFichierFormatCSV = new ContexteSQLVersFichierFormatCSVInterfacesPC(new FournisseurSupportSQLDonneesInterfacesPC(new Version()), new FournisseurSupportFichierDonneesInterfacesPC(new Version(), RepertoireTravailBrique));
      contexteSQLVersFichierFormatCSV.Definition = defPlaced;

      string titre = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InterfacesPCRapportTraitement.TitreExportPC", CultureInfo.CurrentUICulture);
      Notifieur = new ProgressionEchange(Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations.EnumTreatmentType.InterfacesPC, titre, ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InterfacesPCRapportTraitement.TraitementComptes", CultureInfo.CurrentUICulture), ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.InterfacesPCRapportTraitement.TraitementEnCours", CultureInfo.CurrentUICulture));
      EnvoiClientPiloteFormatCSVInterfacesPC piloteClient = new EnvoiClientPiloteFormatCSVInterfacesPC(contexteSQLVersFichierFormatCSV, Notifieur);

      br.Merge(Notifieur.InitialiserRapport(titre));
      if (br.IsSuccess)
      {
        piloteClient.ExecutionTerminee += PiloteClient_ExecutionTerminee;
        piloteClient.Execute();
        Notifieur.LancerFenetreProgression();
        Notifieur.CloturerRapport();

        string fichierProduit = Path.Combine(RepertoireTravailBrique.FullName, CstInterfacesPC.FICHIERCSV);
        if (File.Exists(fichierProduit))
        {
          File.Copy(fichierProduit, fichierDestination, true);
        }
        else
        {
          br.AddError(BusinessErrorKindsCompta.Common.ImportsFichierIncorrect, "ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.ExportPCErrors.FichierNonProduit");
        }
      }

      return br;
    }

    /// <summary>
    /// Remplit la définition de l'extraction du plan comptable : dossier, exercice, intervalle de comptes
    /// et demande des comptes auxiliaires
    /// </summary>
    private DefinitionInterfacesPC InitialiserDefinition(BusinessResult br)
    {
      ContextDossierCourant contexteDossier = InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
      ExportPCUI currentEntity = CurrentItem.UpdatingEntity ?? CurrentItem.Entity;

      DefinitionInterfacesPC defPlaced = new DefinitionInterfacesPC();
      defPlaced.DomaineId = contexteDossier.DossierCourant.DomaineId;
      defPlaced.CodeDossier = contexteDossier.DossierCourant.Code;
      defPlaced.EstDossierEtalon = contexteDossier.DossierCourant.EstEtalon;
      defPlaced.TailleNumeroCompte = contexteDossier.TailleNumeroCompte;
      defPlaced.TailleRadicalTiers = contexteDossier.TailleRadicalTiers;
      defPlaced.DossierId = currentEntity.DossierId;
      defPlaced.ExerciceId = currentEntity.ExerciceId;
      defPlaced.EstExportComptesAuxDemande = currentEntity.ExportComptesAuxiliairesDemande;

      // Les bornes de l'intervalle sont saisies par compte : l'extraction les reçoit par leur numéro.
      var listeCompte = InstanceFor<CompteDataProvider>(CompteDataProvider.Description).ChargerListeCompte(currentEntity.DossierId, currentEntity.ExerciceId);
      br.Merge(listeCompte);
      if (br.IsSuccess && listeCompte.Value != null)
      {
        var compteDebut = listeCompte.Value.FirstOrDefault(c => c.Id == currentEntity.CompteDebutId);
        var compteFin = listeCompte.Value.FirstOrDefault(c => c.Id == currentEntity.CompteFinId);
        defPlaced.NumeroCompteDebut = compteDebut != null ? compteDebut.CompteInfosBase.Compte : null;
        defPlaced.NumeroCompteFin = compteFin != null ? compteFin.CompteInfosBase.Compte : null;
      }

      return defPlaced;
    }
  }
}
