#region Usings

using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Text;
using Lanlavik;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Preferences;
using Lanlavik.Configuration;
using Lanlavik.Data;
using Ionic.Zip;

#endregion

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
  /// <summary>
  /// Règles métiers.
  /// </summary>
  public static partial class TransfertPSRules
  {
    #region Méthodes

    #region Méthodes publiques

    #region Méthodes publiques Static

    /// <summary>
    /// Déterminer les types de migration à traiter, en fonction du poste courant.
    /// </summary>
    /// <param name="posteCourant">Type de poste courant.</param>
    /// <param name="typesMiseAJour">Types souhaité, si la liste est vide ou nulle, les types sont choisis par défaut. <paramref name="typesMiseAJour"/></param>
    /// <param name="codesDossier">Codes des dossier souhaité, si cette liste n'est pas vide, on force la migration ceux-ci. <paramref name="codesDossier"/></param>
    /// <param name="estMAJDossierServRattachement">True si on est en mode MAJ Dossier le Serveur de Rattachement</param>
    /// <param name="estServeurRattachementDossierColla">indique si le serveur est serveur de rattachement du dossier collaboratif à traiter ou non.
    ///   True : le serveur est serveur de rattachement du dossier collaboratif</param>
    /// <param name="prefTransfPS">Préférences du transfert.</param>
    /// <returns>La liste des types filtrée. </returns>
    public static List<TypeMiseAJour> ObtenirFiltreTypesMisesAjour(TypePoste posteCourant, List<TypeMiseAJour> typesMiseAJour, List<string> codesDossier, bool estMAJDossierServRattachement, bool estServeurRattachementDossierColla, CO_PrefTransfPS prefTransfPS)
    {
      var typesMiseAJourReturn = new List<TypeMiseAJour>();

      // Dossier codes force a Dossier-only run, except on the collaborative dossier's attachment
      // server, which falls through to the normal type selection.
      if (codesDossier != null && codesDossier.Count > 0 && !estServeurRattachementDossierColla)
      {
        // Forcer la migration des dossiers uniquement
        typesMiseAJourReturn.Add(TypeMiseAJour.Dossier);
      }
      else
      {
        if (typesMiseAJour == null || typesMiseAJour.Count == 0)
        {
          // Aucun type spécifié, tous les types sont candidat
          foreach (TypeMiseAJour val in 
            Enum.GetValues(typeof (TypeMiseAJour)))
          {
            typesMiseAJourReturn.Add(val);
          }

          // In dossier-update mode a workstation leaves out Dossier. The attachment server keeps
          // it, because it may itself be concerned.
          if (estMAJDossierServRattachement && !estServeurRattachementDossierColla)
          {
            // On enlève les dossiers de la liste car on fait une MAJ du Dossier, attention en tant que serveur on peut être concerné
            typesMiseAJourReturn.RemoveAll(item => item == TypeMiseAJour.Dossier);
          }
        }
        else
        {
          // Certains types on été explicitement demandés, on prend ceux là.
          typesMiseAJourReturn = typesMiseAJour;
        }
      }

      // Si on est sur un serveur, on ne récupérer pas les MAJ controle
      if (posteCourant == TypePoste.Serveur && typesMiseAJourReturn.Contains(TypeMiseAJour.RepControle))
      {
        // A server never processes RepControle, even when it is explicitly requested.
        typesMiseAJourReturn.RemoveAll(item => item == TypeMiseAJour.RepControle);
      }

      // With no preferences, Setup and Patch stay in the list. They are removed only when the
      // preferences say workstation setup/patch transfer is inactive.
      if (prefTransfPS != null)
      {
        // Pour le setup
        if (!TransfPSPrefRules.EstTransfertPatchSetupPosteTravailActif(prefTransfPS))
        {
          typesMiseAJourReturn.RemoveAll(item => item == TypeMiseAJour.Setup || item == TypeMiseAJour.Patch);
        }
      }
      return typesMiseAJourReturn;
    }

    /// <summary>
    /// Rechercher les mises à jours.
    /// </summary>
    /// <param name="typeMiseAJour">Type de mise à jour à rechercher.</param>
    /// <param name="modeStockageCollab">Détermine si on gère les collaboratifs avec sous répertoire <paramref name="modeStockageCollab"/> </param>
    /// <param name="cheminRepertoireMaj">Permet de forçant l'utilisation d'un chemin spécifique <paramref name="cheminRepertoireMaj"/> </param>
    /// <returns>Liste des mises à jours trouvées</returns>
    public static BusinessResult<ReadOnlyCollection<MiseAJour>> RechercherMisesAJour(TypeMiseAJour typeMiseAJour, ModeStockageCollab modeStockageCollab, string cheminRepertoireMaj)
    {
      var miseAJourTrouvees = new BusinessResult<ReadOnlyCollection<MiseAJour>>();
      var listeFichierTrouvesMiseAJour = new BusinessResult<List<MiseAJour>>();
      BusinessResult<bool> accesRepertoireMiseAJour;

      #region Chemin par défaut

      if (string.IsNullOrWhiteSpace(cheminRepertoireMaj))
      {
        // Par défaut le chemin est le même que le paramétrage, on prend le repertoire qui est au dessus.
        cheminRepertoireMaj = Path.Combine(Path.GetDirectoryName(SetupParameters.Default.Service.ServicesParamsDirectoryPath), TransfertPSRules.RepertoireRapportTransfert);

        if (string.IsNullOrEmpty(SetupParameters.Default.Service.DatabaseDirectoryPath) || SetupParameters.Default.Service.DatabaseDirectoryPath.Equals("default"))
        {
          cheminRepertoireMaj = Path.Combine(Path.GetDirectoryName(SetupParameters.Default.Service.ServicesParamsDirectoryPath), TransfertPSRules.RepertoireRapportTransfert);
        }

        // This only matches when the params directory is itself relative, such as "..\PARAM.TU",
        // so that the combined path is "..\" plus the report folder. The path is then rebuilt from
        // the parent of the running assembly's folder.
        if (!string.IsNullOrEmpty(cheminRepertoireMaj) &&
          cheminRepertoireMaj.Equals(@"..\" + TransfertPSRules.RepertoireRapportTransfert, StringComparison.CurrentCultureIgnoreCase) &&
          !string.IsNullOrEmpty(SetupParameters.Default.Service.ServicesParamsDirectoryPath) &&
          SetupParameters.Default.Service.ServicesParamsDirectoryPath.ToUpper(System.Globalization.CultureInfo.CurrentUICulture).Contains(@"..\PARAM.TU")
          )
        {
          cheminRepertoireMaj = new DirectoryInfo(Path.GetDirectoryName(Assembly.GetExecutingAssembly().Location))
            .Parent.FullName;
          cheminRepertoireMaj = Path.Combine(cheminRepertoireMaj, RepertoireRapportTransfert);
        }
      }

      #endregion

      // Vérifier l'accessibilité du repertoire
      accesRepertoireMiseAJour = CreerRepertoire(new DirectoryInfo(cheminRepertoireMaj));
      // Messages from the creation attempt are kept. If the folder cannot be used, Value is never
      // assigned, so the caller gets no collection at all.
      miseAJourTrouvees.Merge(accesRepertoireMiseAJour);

      if (accesRepertoireMiseAJour.IsSuccess && accesRepertoireMiseAJour.Value)
      {
        // Création du répertoire s'il n'existe pas.
        var cheminRepertoireRecherche = ObtientCheminRechercheMiseAJour(typeMiseAJour, modeStockageCollab, cheminRepertoireMaj);
        miseAJourTrouvees.Merge(cheminRepertoireRecherche);
        if (cheminRepertoireRecherche.IsSuccess && String.IsNullOrEmpty(cheminRepertoireRecherche.Value))
        {
          // An empty search path on a successful lookup is thrown as an exception rather than
          // reported in the result.
          throw new ArgumentException(ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurMiseAjourCheminRecherche", System.Globalization.CultureInfo.CurrentUICulture), cheminRepertoireRecherche.ToString());
        }

        var cheminRepertoireMaJ = new DirectoryInfo(cheminRepertoireRecherche.Value);

        accesRepertoireMiseAJour = CreerRepertoire(cheminRepertoireMaJ);
        miseAJourTrouvees.Merge(accesRepertoireMiseAJour);

        if (accesRepertoireMiseAJour.IsSuccess && accesRepertoireMiseAJour.Value)
        {
          // Liaison updates live in collaborative subfolders, so folders are scanned instead of
          // files. Both scans read the top level only.
          if (typeMiseAJour != TypeMiseAJour.Liaison)
          {
            listeFichierTrouvesMiseAJour = ObtenirListeMiseAJour(cheminRepertoireMaJ.GetFiles(MasqueRechercheMaJ, SearchOption.TopDirectoryOnly), typeMiseAJour, modeStockageCollab, cheminRepertoireRecherche.Value);
            miseAJourTrouvees.Merge(listeFichierTrouvesMiseAJour);
          }
          else
          {
            // On prend tous les repertoires collaboratifs de premier niveau, on verifie après s'il n'y a pas de sous répertoire
            listeFichierTrouvesMiseAJour = ObtenirListeMiseAJourPourCollaborateur(cheminRepertoireMaJ.GetDirectories(MasqueRechercheSousRepMaJ, SearchOption.TopDirectoryOnly), typeMiseAJour, modeStockageCollab, cheminRepertoireRecherche.Value);
            miseAJourTrouvees.Merge(listeFichierTrouvesMiseAJour);
          }

          // On this path Value is always a collection, empty when nothing was found or the listing
          // failed.
          if (listeFichierTrouvesMiseAJour.IsSuccess && (listeFichierTrouvesMiseAJour.Value != null))
          {
            miseAJourTrouvees.Value = new ReadOnlyCollection<MiseAJour>(listeFichierTrouvesMiseAJour.Value);
          }
          else
          {
            miseAJourTrouvees.Value = new ReadOnlyCollection<MiseAJour>(new List<MiseAJour>());
          }
        }
        else
        {
          // The root exists but the type-specific subfolder could not be created.
          miseAJourTrouvees.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecRechercheMaJs,
          "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurRepertoireRechercheIncorrect");
        }
      }

      return miseAJourTrouvees;
    }

    #endregion

    #region Méthodes privées

    #region Méthodes privées Static

    /// <summary>
    /// Renvoyer la liste des mises à jours à partir d'une liste de fichiers déjà trouvés (pour les types non collaboratifs)
    /// </summary>
    /// <param name="fichiersTrouves">Liste devant être triée</param>
    /// <param name="typeMiseAJour">Type de mise à jour en cours</param>
    /// <param name="modeStockageCollab">Mode de stockage des données collaboratifs</param>
    /// <param name="cheminRepertoireMaj">Permet de forçant l'utilisation d'un chemin spécifique</param>
    /// <returns>Liste des mises à jours triées</returns>
    private static BusinessResult<List<MiseAJour>> ObtenirListeMiseAJour(FileInfo[] fichiersTrouves, TypeMiseAJour typeMiseAJour, ModeStockageCollab modeStockageCollab, string cheminRepertoireMaj)
    {
      var listeFichierTrouvesMiseAJour = new BusinessResult<List<MiseAJour>>();
      // Messages from every file are merged, but only successful, non-null and valid updates are
      // added to the list.
      listeFichierTrouvesMiseAJour.Value = new List<MiseAJour>(fichiersTrouves.Length + 1);

      foreach (FileInfo fichierTrouve in fichiersTrouves)
      {
        if (fichierTrouve != null && !String.IsNullOrEmpty(fichierTrouve.Name))
        {
          var miseAJourTrouvee = CreerMiseAJour(fichierTrouve, typeMiseAJour, modeStockageCollab, cheminRepertoireMaj);
          listeFichierTrouvesMiseAJour.Merge(miseAJourTrouvee);

          if (miseAJourTrouvee.IsSuccess && miseAJourTrouvee.Value != null && EstMiseJourValide(miseAJourTrouvee.Value))
          {
            listeFichierTrouvesMiseAJour.Value.Add(miseAJourTrouvee.Value);
          }
        }
      }// foreach (FileInfo fichierTrouve in fichiersTrouves)
      return listeFichierTrouvesMiseAJour;
    }

    /// <summary>
    /// Renvoyer la liste des mises à jours à partir d'une liste de répertoires déjà trouvés (pour les types collaboratifs)
    /// </summary>
    /// <param name="repertoiresPremierNiveauTrouves">Liste des repertoiresPremierNiveauTrouves de 1 er niveau devant être triée</param>
    /// <param name="typeMiseAJour">Type de mise à jour en cours</param>
    /// <param name="modeStockageCollab">Mode de stockage des données collaboratifs</param>
    /// <param name="cheminRepertoireMaj">Permet de forçant l'utilisation d'un chemin spécifique</param>
    /// <returns>Liste des mises à jours triées</returns>
    private static BusinessResult<List<MiseAJour>> ObtenirListeMiseAJourPourCollaborateur(DirectoryInfo[] repertoiresPremierNiveauTrouves, TypeMiseAJour typeMiseAJour, ModeStockageCollab modeStockageCollab, string cheminRepertoireMaj)
    {
      var listeFichierTrouvesMiseAJour = new BusinessResult<List<MiseAJour>>();
      listeFichierTrouvesMiseAJour.Value = new List<MiseAJour>();
      var miseAJourTrouvees = new BusinessResult<List<MiseAJour>>();
      foreach (DirectoryInfo repertoirePremierNiveauTrouve in repertoiresPremierNiveauTrouves)
      {
        // Checked again because a folder can disappear between the listing and this scan.
        if (Directory.Exists(repertoirePremierNiveauTrouve.FullName))
        {
          if (modeStockageCollab == ModeStockageCollab.SansSousRepertoire)
          {
            // Cas particulier ou certain dossier collaboratif :
            // - pas de sous répertoire Collab (fichier était directement dans le répertoire Site)
            // - pas de Code Site (Pour le cas de l'import sur le serveur)
            // on cherche avec le mode SansSousRepertoire pour retrouver ces fichiers
            miseAJourTrouvees = ObtenirListeMiseAJour(repertoirePremierNiveauTrouve.GetFiles(MasqueRechercheMaJ, SearchOption.TopDirectoryOnly), typeMiseAJour, modeStockageCollab, cheminRepertoireMaj);
            listeFichierTrouvesMiseAJour.Merge(miseAJourTrouvees);
            listeFichierTrouvesMiseAJour.Value.AddRange(miseAJourTrouvees.Value);
          }
          else // ModeStockageCollab.PremierNiveauSousRepertoire
          {
            // Il doit avoir que des sous répertoire à ce niveau, on les vérifie
            foreach (DirectoryInfo subDir in repertoirePremierNiveauTrouve.GetDirectories(MasqueRechercheSousRepMaJ, SearchOption.TopDirectoryOnly))
            {
              if (subDir != null && !String.IsNullOrEmpty(subDir.Name))
              {
                // Each site subfolder is scanned only at its top level. Deeper levels are not
                // searched.
                miseAJourTrouvees = ObtenirListeMiseAJour(subDir.GetFiles(MasqueRechercheMaJ, SearchOption.TopDirectoryOnly), typeMiseAJour, modeStockageCollab, cheminRepertoireMaj);
                listeFichierTrouvesMiseAJour.Merge(miseAJourTrouvees);
                listeFichierTrouvesMiseAJour.Value.AddRange(miseAJourTrouvees.Value);
              }

            }
            // Cas particulier ou certain dossier collaboratif :
            // - pas de Code Site ( Pour le cas de l'import sur le serveur )
            // on cherche avec le mode SansSousRepertoire pour retrouver ces fichiers
            foreach (var fichierTrouve in repertoirePremierNiveauTrouve.GetFiles(MasqueRechercheMaJ, SearchOption.TopDirectoryOnly))
            {
              if (fichierTrouve != null && !String.IsNullOrEmpty(fichierTrouve.Name))
              {
                var miseAJourTrouvee = CreerMiseAJour(fichierTrouve, typeMiseAJour, modeStockageCollab, cheminRepertoireMaj);
                listeFichierTrouvesMiseAJour.Merge(miseAJourTrouvee);

                // Validation runs before the swap below. The value that ends up in CodeSite has
                // therefore been checked against the CodeColla limit of 10, not the CodeSite limit
                // of 20.
                if (miseAJourTrouvee.IsSuccess && miseAJourTrouvee.Value != null && EstMiseJourValide(miseAJourTrouvee.Value))
                {
                  // On remplace le CodeSite par le CodeColla puis on le vide
                  // On ne pas utiliser GetFichierVersPosteLocal pour le MiseAJour, car CodeSite est utilisé aprés
                  miseAJourTrouvee.Value.CodeSite = miseAJourTrouvee.Value.CodeColla;
                  // A file lying directly in a first-level folder got that folder's name as
                  // CodeColla and the scanned root's name as CodeSite. Moving the first-level name
                  // into CodeSite and clearing CodeColla makes it read as a site with no
                  // collaborative code.
                  miseAJourTrouvee.Value.CodeColla = String.Empty;
                  listeFichierTrouvesMiseAJour.Value.Add(miseAJourTrouvee.Value);
                }
              }
            }
          }

        }
      }
      return listeFichierTrouvesMiseAJour;
    }

    /// <summary>
    /// Créer une mise à jour associé à un fichier.
    /// </summary>
    /// <param name="fichierMaJ">Fichier correspondant à la mise à jour.</param>
    /// <param name="typeMiseAJour">Type de mise à jour.</param>
    /// <param name="modeStockageCollab">le mode de stockage des données collaboratives : SansSousRepertoire ou PremierNiveauSousRepertoire</param>
    /// <param name="cheminRepertoireMaj">Permet de forçant l'utilisation d'un chemin spécifique</param>
    /// <returns></returns>
    private static BusinessResult<MiseAJour> CreerMiseAJour(FileInfo fichierMaJ, TypeMiseAJour typeMiseAJour, ModeStockageCollab modeStockageCollab, string cheminRepertoireMaj)
    {
      // An unlisted type or a null file gives a successful result whose Value is null.
      var miseAjourTrouvee = new BusinessResult<MiseAJour> {Value = null};

      if (fichierMaJ != null)
      {
        switch (typeMiseAJour)
        {
          case TypeMiseAJour.Identificateurs:
          case TypeMiseAJour.Mandats:
          case TypeMiseAJour.RepControle:
          case TypeMiseAJour.Patch:
          case TypeMiseAJour.Setup:
            miseAjourTrouvee = CreerMiseAJourAssociee(fichierMaJ, typeMiseAJour, cheminRepertoireMaj);
            break;
          case TypeMiseAJour.Dossier:
            miseAjourTrouvee = CreerMiseAJoutAssocieePourTypeMaJDossier(fichierMaJ, typeMiseAJour, cheminRepertoireMaj);
            break;
          case TypeMiseAJour.Liaison:
            miseAjourTrouvee = CreerMiseAjourAssocieePourTypeMaJCollaborateur(fichierMaJ, typeMiseAJour, modeStockageCollab, cheminRepertoireMaj);
            break;
          case TypeMiseAJour.Autre:
            miseAjourTrouvee = CreerMiseAJourAssocieePourTypeMaJAutre(fichierMaJ, typeMiseAJour, cheminRepertoireMaj);
            break;
        }
      }

      return miseAjourTrouvee;
    }

    /// <summary>
    /// Créer une mise à jour associée à un fichier.
    /// </summary>
    /// <param name="fichierMaJ">fichier correspondant à la mise à jour.</param>
    /// <param name="typeMiseAJour">type de mise à jour.</param>
    /// <param name="cheminRepertoireMaj">Permet de forçant l'utilisation d'un chemin spécifique</param>
    /// <returns></returns>
    private static BusinessResult<MiseAJour> CreerMiseAJourAssociee(FileInfo fichierMaJ, TypeMiseAJour typeMiseAJour, string cheminRepertoireMaj)
    {
      var miseAjourTrouvee = new BusinessResult<MiseAJour> {Value = null};

      if (fichierMaJ != null)
      {
        // Recupere le chemin relatif
        var emplacementFichierRelatif = DonnerCheminRelatif(fichierMaJ.FullName, cheminRepertoireMaj);
        // Supprimer le nom du fichier.
        emplacementFichierRelatif = emplacementFichierRelatif.Substring(0,
          emplacementFichierRelatif.LastIndexOf('\\') + 1);

        var miseAJourAssociee = new MiseAJour
        {
          CodeColla = String.Empty,
          CodeDossier = String.Empty,
          CodeSite = String.Empty,
          DateFichier = fichierMaJ.LastWriteTime,
          EtatMiseAJour = EtatMiseAJour.NonTraite,
          EmplacementFichier = emplacementFichierRelatif,
          IdMiseAJour = Guid.NewGuid().ToString("D"),
          NomFichier = fichierMaJ.Name,
          NomPosteDest = String.Empty,
          NomPosteOrigine = Environment.MachineName,
          NomServeurDest = String.Empty,
          RepertoireDestination = String.Empty,
          TypeMiseAJour = typeMiseAJour
        };
        miseAjourTrouvee.Value = miseAJourAssociee;
      }

      return miseAjourTrouvee;
    }

    /// <summary>
    /// Créer une mise à jour associée à un fichier en vérifiant le format du nom du fichier, cette méthode est à utiliser spécifiquement à la recherche de mise a jour de type dossiers.
    /// </summary>
    /// <param name="fichierMaJ">fichier correspondant à la mise à jour.</param>
    /// <param name="typeMiseAJour">type de mise à jour.</param>
    /// <param name="cheminRepertoireMaj">Permet de forçant l'utilisation d'un chemin spécifique</param>
    /// <returns></returns>
    private static BusinessResult<MiseAJour> CreerMiseAJoutAssocieePourTypeMaJDossier(FileInfo fichierMaJ, TypeMiseAJour typeMiseAJour, string cheminRepertoireMaj)
    {
      var miseAjourTrouvee = new BusinessResult<MiseAJour>();
      miseAjourTrouvee.Value = null;
      var nomFichierCorrect = EstNomFichierCorrecte(fichierMaJ.Name);
      miseAjourTrouvee.Merge(nomFichierCorrect);

      // A name that fails EstNomFichierCorrecte or has no separator leaves Value null with no
      // error. The caller then drops the file without failing the search.
      if (nomFichierCorrect.IsSuccess && nomFichierCorrect.Value && fichierMaJ.Name.Contains(SeparateurMaJDossier))
      {
        var nomDetailFragmente = fichierMaJ.Name.Split(TransfertPSRules.SeparateurMaJDossier);

        // A blank or whitespace-only dossier code produces a warning, not an error. The file is
        // skipped and the search still succeeds. The stored code is the trimmed fragment.
        if (nomDetailFragmente.Length == 0 || Lanlavik.StringHelper.IsNullOrEmpty(nomDetailFragmente[TransfertPSRules.IndexNomDossier]) ||
          String.IsNullOrEmpty(nomDetailFragmente[TransfertPSRules.IndexNomDossier].Trim()))
        {
          miseAjourTrouvee.AddWarning(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecRechercheMaJs,
            "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurFormatNomMaJDossier", fichierMaJ.Name);
        }
        else
        {
          miseAjourTrouvee = CreerMiseAJourAssociee(fichierMaJ, typeMiseAJour, cheminRepertoireMaj);
          miseAjourTrouvee.Value.CodeDossier = nomDetailFragmente[TransfertPSRules.IndexNomDossier].Trim();
        }
      }

      return miseAjourTrouvee;
    }

    /// <summary>
    /// Créer une mise à jour associée à un fichier qui spécialiser le choix du repertoire de reception du dossier (Type Autre)
    /// </summary>
    /// <param name="fichierMaJ">fichier correspondant à la mise à jour.</param>
    /// <param name="typeMiseAJour">type de mise à jour.</param>
    /// <param name="cheminRepertoireMaj">le chemin par défaut des mises à jours</param>
    /// <returns></returns>
    private static BusinessResult<MiseAJour> CreerMiseAJourAssocieePourTypeMaJAutre(FileInfo fichierMaJ, TypeMiseAJour typeMiseAJour, string cheminRepertoireMaj)
    {
      var miseAjourTrouvee = new BusinessResult<MiseAJour>();
      miseAjourTrouvee.Value = null;

      // A type Autre update needs a zip file with a non-blank comment and a destination folder
      // read from it. Anything else leaves Value null and the file is dropped.
      if (ZipFile.IsZipFile(fichierMaJ.FullName))
      {
        using (var zip = new ZipFile(fichierMaJ.FullName))
        {
          if (zip != null && !String.IsNullOrWhiteSpace(zip.Comment))
          {
            var dest = ZipFileHelper.RecupererRepertoireDestination(zip);

            if (!String.IsNullOrWhiteSpace(dest))
            {
              miseAjourTrouvee = CreerMiseAJourAssociee(fichierMaJ, typeMiseAJour, cheminRepertoireMaj);
              // RepertoireDestination is set after creation, so its 250 character limit is checked
              // by the caller's validation.
              miseAjourTrouvee.Value.RepertoireDestination = dest;
            }
          }
        }
      }

      return miseAjourTrouvee;
    }

    /// <summary>
    /// Créer une mise à jour associée à un fichier qui spécialiser le choix du repertoire de reception du dossier (Type Liaison)
    /// </summary>
    /// <param name="fichierMaJ">fichier correspondant à la mise à jour.</param>
    /// <param name="typeMiseAJour">type de mise à jour.</param>
    /// <param name="modeStockageCollab">le mode de stockage des données collaboratives : SansSousRepertoire ou PremierNiveauSousRepertoire</param>
    /// <param name="cheminRepertoireMaj">Permet de forçant l'utilisation d'un chemin spécifique</param>
    /// <returns></returns>
    private static BusinessResult<MiseAJour> CreerMiseAjourAssocieePourTypeMaJCollaborateur(FileInfo fichierMaJ, TypeMiseAJour typeMiseAJour, ModeStockageCollab modeStockageCollab, string cheminRepertoireMaj)
    {
      var miseAJourTrouvee = CreerMiseAJourAssociee(fichierMaJ, typeMiseAJour, cheminRepertoireMaj);

      if (miseAJourTrouvee.IsSuccess && miseAJourTrouvee.Value != null)
      {
        if (modeStockageCollab == ModeStockageCollab.PremierNiveauSousRepertoire)
        {
          // Récupère le code Site et le code Collaboratif
          miseAJourTrouvee.Value.CodeSite = fichierMaJ.Directory.Parent.Name;
          miseAJourTrouvee.Value.CodeColla = fichierMaJ.Directory.Name;
        }
        else if (modeStockageCollab == ModeStockageCollab.SansSousRepertoire)
        {
          // Récupère le code Collaboratif à partir du répertoire parent (Colla est au premier niveau)
          miseAJourTrouvee.Value.CodeColla = fichierMaJ.Directory.Name;
        }
      }

      return miseAJourTrouvee;
    }

    #endregion

    /// <summary>
    /// Créer le répertoire de recherche des mises à jours
    /// </summary>
    /// <param name="repertoireRechercheMaj">Objet du  repertoire de recherche</param>
    private static BusinessResult<bool> CreerRepertoire(DirectoryInfo repertoireRechercheMaj)
    {
      var repertoireCree = new BusinessResult<bool>();
      repertoireCree.Value = true;
      try
      {
        // Value stays true when the folder already exists.
        if (!Directory.Exists(repertoireRechercheMaj.FullName))
        {
          repertoireRechercheMaj.Create();

          // Create can return without throwing and still leave no folder, so the result is checked
          // again instead of assuming success.
          if (!Directory.Exists(repertoireRechercheMaj.FullName))
          {
            repertoireCree.Value = false;
          }
        }
      }
      catch (IOException ioEx)
      {
        repertoireCree.Value = false;
        // path est un nom de fichier
        // Ou
        //Les dossiers ou les sous-dossiers dans path contiennent un nom qui est identique à un nom de fichier existant.
        repertoireCree.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecRechercheMaJs,
          "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurPendantRecherche", ioEx.Message);
      }
      catch (SecurityException secEx)
      {
        repertoireCree.Value = false;
        //'L’appelant ne dispose pas de l’autorisation requise.
        repertoireCree.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecRechercheMaJs,
          "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.ErreurPendantRecherche", secEx.Message);
      }

      return repertoireCree;
    }

    private static bool EstMiseJourValide(MiseAJour miseAjour)
    {
      // Rejects the record if any field is over its length limit. Every string field is read
      // through Length, so none may be null. CreerMiseAJourAssociee sets the fields it does not
      // use to String.Empty for this reason.
      return !(miseAjour.NomFichier.Length > 250 || 
        miseAjour.EmplacementFichier.Length > 250 || 
        miseAjour.NomPosteOrigine.Length > 30 || 
        miseAjour.CodeDossier.Length > 14 || 
        miseAjour.CodeColla.Length > 10 || 
        miseAjour.CodeSite.Length > 20 || 
        miseAjour.NomServeurDest.Length > 30 || 
        miseAjour.NomPosteDest.Length > 30 || 
        miseAjour.RepertoireDestination.Length > 250);
    }

    /// <summary>
    /// Charge une liste d'enumere de types de mise a jours a partir d'une liste de datavalues.
    /// </summary>
    /// <remarks>
    /// 13/10/2010 : Suppression paramètre BusinessResult<List<TypeMiseAJour>>.
    /// </remarks>
    /// <param name="typesMaJs">Datavalues de la liste des types a transferer.</param>
    /// <returns>Retourne une nouvelle liste d'enumere de types de mise a jours</returns>
    public static BusinessResult<List<TypeMiseAJour>> ChargeTypesMiseAJour(string typesMaJs)
    {
      // Null or empty input throws instead of returning an error, so an empty string built by
      // GetDataValues from an empty list cannot be parsed back.
      if (String.IsNullOrEmpty(typesMaJs))
        throw new ArgumentNullException("typesMaJs", "Une chaîne vide ou nulle n'a pas de sens!");

      var resultat = new BusinessResult<List<TypeMiseAJour>>();
      resultat.Value = new List<TypeMiseAJour>();

      try
      {
        var typeMaJ = TypeMiseAJour.Dossier;
        foreach (var dataValue in typesMaJs.Split('|'))
        {
          // Enum.TryParse accepts names and numeric strings. The first bad item stops parsing, and
          // the types already read stay in the list alongside the error.
          if (Enum.TryParse<TypeMiseAJour>(dataValue, out typeMaJ))
            resultat.Value.Add(typeMaJ);
          else
          {
            resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecTypeMaJLoadValues,
              "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.EchecTypeMaJLoadValues", "Valeur d'énuméré inexistante.");
            break;
          }
        }
      }
      catch (Exception ex)
      {
        resultat.AddError(COBusinessErrorKinds.Echanges.TransfertsPosteServeur.EchecTypeMaJLoadValues,
              "ComptaGenerale.Echanges.TransfertsPosteServeur.Erreurs.EchecTypeMaJLoadValues", ex.Message);
      }

      return resultat;
    }

    /// <summary>
    /// Charge la chaine des types a traiter a partir de la liste de type 
    /// </summary>
    /// <param name="typesMaJs">Liste des mises à jour à traiter.</param>
    /// <returns>Returne une chaine de datavalue de la liste des types demandé </returns>
    public static string GetDataValues(List<TypeMiseAJour> typesMaJs)
    {
      var chaine = new StringBuilder(String.Empty);

      bool premierItem = true;
      foreach (var typeMaJ in typesMaJs)
      {
        // '|' goes between items, never before the first one. This is the separator
        // ChargeTypesMiseAJour splits on.
        if (!premierItem)
          chaine.Append('|');
        chaine.Append(EnumHelper.GetDataValue(typeMaJ));
        premierItem = false;
      }

      return chaine.ToString();
    }

    /// <summary>
    /// Détermine si deux mise à jours sont identiques
    /// </summary>
    /// <param name="maj">Mise à jour.</param>
    /// <param name="maj2">Mise à jour.</param>
    /// <returns>True si la maj passée en paramétre et la maj en cours sont identique, false sinon.</returns>
    public static bool EstMAJIdentique(MiseAJour maj, MiseAJour maj2)
    {
      bool retour = false;
      if (maj.DateFichier.HasValue)
      {
        if (maj2.DateFichier.HasValue && String.Compare(maj.NomFichier, maj2.NomFichier, StringComparison.CurrentCulture) == 0 && String.Compare(maj.EmplacementFichier, maj2.EmplacementFichier, StringComparison.CurrentCulture) == 0)
          retour = (System.Math.Abs((maj.DateFichier.Value - maj2.DateFichier.Value).TotalMinutes) < 75);
      }

      return retour;
    }

    /// <summary>
    /// Détermine si la date du fichier et la mise à jour sont identiques
    /// </summary>
    /// <param name="dateFichier">Date de modification du fichier.</param>
    /// <param name="maj">Mise à jour.</param>
    /// <returns>True si la date de modification du fichier passée en paramètre et celle de la mise à jour en cours sont identique, false sinon.</returns>
    public static bool EstDateFichierMiseAJourIdentique(DateTime dateFichier, MiseAJour maj)
    {
      bool retour = false;
      if (maj != null)
      {
        if (maj.DateFichier.HasValue)
        {
          // The absolute gap must be under 75 minutes. For example, 10:00 against 11:14 is a 74
          // minute gap and counts as identical, but 11:15 does not. A null maj or a null date
          // gives false.
          retour = (System.Math.Abs((maj.DateFichier.Value - dateFichier).TotalMinutes) < 75);
        }
      }
      return retour;
    }

    /// <summary>
    /// Donner le chemin relatif d'un chemin à partir un chemin parent.
    /// </summary>
    /// <param name="cheminAbsolu">Chemin physique absolu.</param>
    /// <param name="cheminReference">Chemin physique parent.</param>
    /// <returns>Retourner le chemin relatif à partir d'un chemin parent</returns>
    public static string DonnerCheminRelatif(string cheminAbsolu, string cheminReference)
    {
      var uriAbsolue = new Uri(cheminAbsolu);
      var uriReference = new Uri(cheminReference);
      // Uri.MakeRelativeUri returns '/' separators and escapes characters such as spaces (a space
      // becomes %20). Swapping to '\\' gives the form that the Substring in CreerMiseAJourAssociee
      // relies on. A reference path with no trailing separator counts its last segment as a file.
      // For example, "C:\Maj" and "C:\Maj\Dos\a.zip" give "Maj\Dos\a.zip", while "C:\Maj\" gives
      // "Dos\a.zip".
      return uriReference.MakeRelativeUri(uriAbsolue).ToString().Replace('/', '\\');
    }

    /// <summary>
    /// retourne le typeDestination selon les paramètres du transfert.
    /// Si SourceServeurMAJ est null retourne le type indefini.
    /// </summary>
    /// <param name="serveurReceptionMaj">param en cours</param>
    /// <param name="nomAutreServeur">si param en cours = AutreServeur, le nom de l'autre serveur, sinon null</param>
    /// <returns>le type destination en type filtre fonction de zone</returns>
    public static DestinationTransfert GetTypeSourceServeurMaJ(TypeServeur? serveurReceptionMaj, string nomAutreServeur)
    {
      var type = DestinationTransfert.Indefini;
      // A null value means no processing is running, and Indefini is returned.
      if (serveurReceptionMaj.HasValue) // Null si aucun traitement n'est en cours
      {
        switch (serveurReceptionMaj.Value)
        {
          case TypeServeur.Serveur:
          case TypeServeur.BackOffice:
            type = DestinationTransfert.ServeurPrincipal;
            break;
          case TypeServeur.AutreServeur:
            // AutreServeur without a name stays Indefini.
            if(!String.IsNullOrWhiteSpace(nomAutreServeur))
              type = DestinationTransfert.ServeurSecondaire;
            else
            {
              nomAutreServeur = String.Empty;
            }
            break;
        }
      }

      return type;
    }

    /// <summary>
    /// Obtient le nom du fichier de demande de transfert, selon les spécifications donnée.
    /// </summary>
    /// <param name="codeDossier">Dossier du fichier de demande de transfert.</param>
    /// <param name="date">Date du fichier de demande de transfert.</param>
    /// <returns>Le nom du fichier de transfert.</returns>
    public static string ObtientNomFichierDmdTrv(string codeDossier, DateTime date)
    {
      // The date is 12 digits, from year down to minute, formatted with the invariant culture so
      // the digits never depend on the user's locale. Two requests for the same dossier within one
      // minute get the same name.
      return codeDossier + '-' + date.ToString("yyyyMMddHHmm", System.Globalization.CultureInfo.InvariantCulture) +
        ".DTX";
    }

    /// <summary>
    /// Obtient la chaine de masque précisant les fichiers de demande de transfert à rechercher, selon les spécifications donnée.
    /// </summary>
    /// <param name="codeDossier">Dossier du fichier de demande de transfert.</param>
    /// <returns>Le nom du fichier de transfert.</returns>
    public static string ObtientMasqueNomsFichierDmdTrv(string codeDossier)
    {
      // Matches names built by ObtientNomFichierDmdTrv for this dossier, whatever their date.
      return codeDossier + "-*.DTX ";
    }

    #endregion

    #endregion

    #endregion
  }
}
