/*
 * Collects the current dossier's exchange files from the update directory and, outside FAH mode,
 * from the dossier's own directory. It then hands them to exchange reception, either silently or
 * through a selection window. The base class builds the file list from
 * InitialiserListeRepertoiresCibles and InitialiseSearchPatterns, which both read the definition,
 * and ExecuteInterne works on the resulting FichiersATraiter. Every pattern is the dossier code
 * followed by a mask constant, so only files named after the current dossier are picked up. In FAH
 * mode only agreement files are searched for, and only in the update directory.
 */
using Lanlavik;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Traitements;
using Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes.Enumerations;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Dossiers;
using Lanlavik.Compta.ComptaGenerale.Echanges;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Constantes;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Transverses.Droits;
using Lanlavik.ComponentModel;
using Lanlavik.Data;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.TraitementsOrdonnes.Traitements
{
  public class TraitementFichiersEchangePrestMAJ : TraitementOrdonneSurFichiers<DefinitionTraitementOrdonneApresChoixDossier>
  {

    #region "Constructeur"

    public TraitementFichiersEchangePrestMAJ(DefinitionTraitementOrdonneApresChoixDossier definition, NotifiableTraitementsOrdonnes notifiable,
                                             TypeComportementEnErreur comportementEnCasErreur,
                                             DonneesPartageesEntreTraitementsOrdonnes donneesPartagees)
      : base(definition, notifiable, comportementEnCasErreur, donneesPartagees)
    {
    }

    #endregion

    #region "Propriétés"

    protected override string MessageTraitement
    {
      get { return ApplicationResources.Instance.GetString("ComptaGenerale.Transverses.TraitementsOrdonnes.LibelleTraitementFichiersEchangePrestMAJ"); }
    }

    protected override void InitialiserListeRepertoiresCibles()
    {
      // The update directory is added before the dossier directory.
      AjouterRepertoireMAJ();
      AjouterRepertoireDossier();
    }

    /// <summary>
    /// Outside FAH mode, fills Definition.RepertoireDossier from the dossier service when it is
    /// empty and keeps the value on the definition so later reads reuse it. If the lookup fails the
    /// path stays empty and no dossier directory is added.
    /// </summary>
    private void AjouterRepertoireDossier()
    {
      if (!ApplicationHelper.EstModeFAH)
      {
        if (Definition.RepertoireDossier.IsNullOrEmpty())
        {
          BusinessResult<string> resultRepertoireDossier =
             ServiceProviderHelper<IDossierService>.Instance.ObtenirRepertoireDossierParId(Definition.DossierId, Definition.DomaineId);
          if (resultRepertoireDossier.IsSuccess)
          {
            Definition.RepertoireDossier = resultRepertoireDossier.Value;
          }
        }

        if (!Definition.RepertoireDossier.IsNullOrEmpty())
        {
          AjouterRepertoireDossier(Definition.RepertoireDossier);
        }
      }
    }

    /// <summary>
    /// The dossier code becomes part of the format string itself, with the mask substituted at {0},
    /// so the code must contain no brace characters.
    /// </summary>
    protected override List<string> InitialiseSearchPatterns()
    {
      // Liste des types de fichiers à prendre en compte dans le répertoire MAJ. 
      List<string> liste = new List<string>();
      // Protocoles d'accord
      liste.Add(string.Format(CultureInfo.InvariantCulture, Definition.CodeDossier + "{0}", CstEchangePrest.MasqueWWZ));

      // Outside FAH mode, six more patterns follow the agreement one, for seven in total. In FAH
      // mode the list holds only that single pattern.
      if (!ApplicationHelper.EstModeFAH)
      {
        // Relevé bancaire, autre format
        liste.Add(string.Format(CultureInfo.InvariantCulture, Definition.CodeDossier + "{0}", CstEchangePrest.MasqueECR));
        // RPB, format spécifique à Yooz
        liste.Add(string.Format(CultureInfo.InvariantCulture, Definition.CodeDossier + "{0}", CstEchangePrest.MasqueECRPourYooz));

        // Réponse aux demandes d'immobilisations (format Imagine)
        liste.Add(string.Format(CultureInfo.InvariantCulture, Definition.CodeDossier + "{0}", CstEchangePrest.MasqueDDI));
        // Réponse aux demandes de pièces (format Imagine)
        liste.Add(string.Format(CultureInfo.InvariantCulture, Definition.CodeDossier + "{0}", CstEchangePrest.MasqueRPB));
        // Export état des dossiers
        liste.Add(string.Format(CultureInfo.InvariantCulture, Definition.CodeDossier + "{0}", CstEchangePrest.MasqueDEX));

        // A second export-state pattern, built from the Conciliator mask.
        liste.Add(String.Format(CultureInfo.InvariantCulture, Definition.CodeDossier + "{0}", CstEchangePrest.MasqueDEXConciliator));
      }

      return liste;
    }

    public override bool NeedExecute
    {
      get
      {
        // The definition-based helper decides first, and EAI mode excludes the step even when the
        // helper allows it.
        return TraitementOrdonneSurFichierHelper.EstTraitementFichierDossierAExecuterSuivantDefinition(Definition)
           && ApplicationHelper.ModeFonctionnement != ModeFonctionnementApplication.Eai;
      }
    }
    #endregion

    #region "Méthodes protégées"

    protected override BusinessResult ExecuteInterne()
    {
      BusinessResult result = new BusinessResult();
      // With no file to process, the step returns an empty result without activating rights or
      // opening any window.
      if (PossedeFichiersATraiter)
      {
        // Activation forcée du droit de sauvegarde des outils
        ManagerDroitsComptaImpl.ActiverDroitSauvegardesOutils();

        List<FichierEchangesPrest> ListFichiersEchange = new List<FichierEchangesPrest>();
        // The current dossier context is read only to learn whether the dossier is GI, which
        // decides the filter below.
        var contextDossier = new ObjectContext().InstanceFor<ContextDossierCourant>(ContextDossierCourant.Description);
        bool isDossierGI = DossierRules.EstDossierGI(contextDossier.DossierCourant);
        foreach (string sFichier in FichiersATraiter)
        {
          // For GI dossiers, agreement files are left out; they are recognised by having the WWZ
          // mask's extension, compared case-insensitively. Every other file is kept. For example,
          // with a GI dossier a WWZ-extension file is skipped while an ECR file is added, and with
          // a non-GI dossier both are added.
          if (!System.IO.Path.GetExtension(sFichier).Equals(System.IO.Path.GetExtension(CstEchangePrest.MasqueWWZ), StringComparison.OrdinalIgnoreCase)
            || !isDossierGI)
          {
            // Each kept file is marked for processing and carries its file-system creation time.
            ListFichiersEchange.Add(new FichierEchangesPrest
            {
              CheminFichier = sFichier,
              DtCreation = System.IO.File.GetCreationTime(sFichier),
              Traiter = true
            });
          }
        }

        // The same reception options are passed to both branches below.
        OptionReceptionEchange parametreReception = new OptionReceptionEchange();
        parametreReception.AfficherBrControleCOFTW = true;
        parametreReception.TypeRapportAffiche = TypeRapportAffiche.Erreur;

        // A non-silent run shows the selection window and merges nothing into the result. A silent
        // run launches reception directly on the whole list and merges its outcome.
        if (!Definition.EstTraitementSilencieux)
          UIFormProxy<SelectionIntegrationFichierFormProxy>.Instance.AfficherFenetreSelection(ListFichiersEchange, parametreReception);
        else
          result.Merge(ReceptionFichierEchangeManager.LancerReceptionListeFichier(ListFichiersEchange, parametreReception));
      }

      return result;
    }

    #endregion



  }
}
