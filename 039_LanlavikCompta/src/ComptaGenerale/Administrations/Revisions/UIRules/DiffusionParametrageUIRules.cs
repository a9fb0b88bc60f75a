using Lanlavik.CFGIP.Common.Rules;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportsTraitements.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.FiltresEvoluesCompta;
using Lanlavik.Data;
using Ionic.Zip;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.ServiceModel;
using Lanlavik.ServiceModel;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Text;
using System.Text.RegularExpressions;
using System.Xml;
using RestaurationParametrageUI = Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.RestaurationParametrage;
using SauvegardeParametrageUI = Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.Diffusions.SauvegardeParametrage;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Revisions.UIRules
{
  /// <summary>
  /// Classe regroupant les rgles mtiers utilises dans les UI des fonctionnalits de diffusion du paramtrage de rvision
  /// </summary>
  public static class DiffusionParametrageUIRules
  {
    #region Constantes

    /// <summary>
    /// Domaine min pour l'ajout du domaine rest
    /// </summary>
    public static readonly int DomaineMinimum = 102;

    /// <summary>
    /// Libell d'un balise pour la version du fichier dans le rel XML du fichier
    /// </summary>
    public static readonly string LibelleVersionFichier = "Version";

    /// <summary>
    /// extension fichier diffusion
    /// </summary>
    public static readonly string ExtensionFichierDiffusion = ".REV";

    /// <summary>
    /// version fichier diffusion
    /// </summary>
    public static readonly int versionFichierDiffusion = 1;

    #endregion

    #region Mthodes pour le construction d'objet Mtier

    /// <summary>
    /// Constuire le <see cref="DiffusionParametrageParametres"/> pour la sauvegarde
    /// </summary>
    /// <param name="sauvegardeParametrageModule">Le <see cref="SauvegardeParametrageModule"/> de la fonctionnalit</param>
    /// <param name="codeCollaborateur">le code de l'utilisateur</param>
    /// <param name="idPerimetreUtilisateur">identifiant du perimtre de l'utilisateur</param>
    /// <returns>le paramtre de diffusion</returns>
    public static DiffusionParametrageParametres ConstruireDiffusionParametrageParametres(SauvegardeParametrageModule sauvegardeParametrageModule, string codeCollaborateur, Guid idPerimetreUtilisateur)
    {
      // The destination domain stays 0 and the file path stays empty here. They are expected to be
      // filled in later from the save settings.
      int domainId = 0;
      string cheminDestinationFichier = string.Empty;
      List<Guid> listeIdProgTrvSelectionnees = new List<Guid>();
      List<Guid> listeIdFeuilTrvSelectionnees = new List<Guid>();
      // The user owns the settings only if every selected programme and worksheet belongs to the
      // user's scope. One item from another scope makes this false; with nothing selected it stays
      // true.
      bool estProprietaireParametrageADiffuser = true;
      foreach (SauvegardeParametrageUI.ProgTrvDiffusionUIView prog in sauvegardeParametrageModule.CurrentItem.Programmes.SelectedItems)
      {
        listeIdProgTrvSelectionnees.Add(prog.Id);
        if (!GuidHelper.IsEqual(prog.PerimetreId, idPerimetreUtilisateur))
        {
          estProprietaireParametrageADiffuser = false;
        }
      }

      foreach (SauvegardeParametrageUI.FeuilTrvDiffusionUIView feuil in sauvegardeParametrageModule.CurrentItem.Feuilles.SelectedItems)
      {
        listeIdFeuilTrvSelectionnees.Add(feuil.Id);
        if (!GuidHelper.IsEqual(feuil.PerimetreId, idPerimetreUtilisateur))
        {
          estProprietaireParametrageADiffuser = false;
        }
      }

      return new DiffusionParametrageParametres()
      {
        CheminDestinationFichier = cheminDestinationFichier,
        DomaineDestination = domainId,
        ListeIdFeuilTrvSelectionnees = listeIdFeuilTrvSelectionnees,
        ListeIdProgTrvSelectionnes = listeIdProgTrvSelectionnees,
        PerimetreId = sauvegardeParametrageModule.PerimetreUtilisateurId,
        NomCompteUtilisateur = codeCollaborateur,
        VersionFichierDestination = versionFichierDiffusion,
        EstProprietaireParametrageADiffuser = estProprietaireParametrageADiffuser
      };
    }

    #region Mthodes pour la restauration

    /// <summary>
    /// Charge le fichier zip on va lire le premier fichier qui est le seul dedans et charger l'objet <see cref="DiffusionParametrage"/>
    /// </summary>
    /// <param name="nomFichier">Le nom du fichier avec le chemin</param>
    /// <returns>Le rsultat du chargement du fichier et l'objet <see cref="DiffusionParametrage"/></returns>
    public static BusinessResult<DiffusionParametrage> ChargerParamAPartirFichier(string nomFichier)
    {
      BusinessResult<DiffusionParametrage> resultat = new BusinessResult<DiffusionParametrage>();
      try
      {
        using (ZipFile zip = ZipFile.Read(nomFichier))
        {
          // Only the first entry of the archive is read; any other entries are ignored. An empty
          // archive leaves Value null and adds no error.
          ZipEntry zipEntry = zip.FirstOrDefault();
          if (zipEntry != null)
          {
            // The entry is extracted to a random temporary file opened with DeleteOnClose, so the
            // file disappears when the using block ends, whether the load succeeds, returns early
            // or throws.
            using (FileStream flux = new FileStream(SecurePath.SecureCombine(new[] { Path.GetTempPath(), Path.GetRandomFileName() }), FileMode.Create, FileAccess.ReadWrite, FileShare.ReadWrite, Convert.ToInt32(1024), FileOptions.DeleteOnClose))
            {
              zipEntry.Extract(flux);
              // An empty extracted entry also leaves Value null with no error, so callers must
              // check Value as well as the errors.
              if (flux.Length > 0)
              {
                flux.Position = 0;
                int version = ObtenirVersionAPartirFichier(flux);
                // A version of 0 means no "Version" element was found before the end of the XML,
                // or its value was 0; a version above versionFichierDiffusion comes from a newer
                // format this code does not read. Both are rejected before deserialization is
                // attempted.
                if (version == 0 || version > versionFichierDiffusion)
                {
                  // Cas de la version du fichier est incorrect
                  resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Administrations.Revisions.Diffusions.RestaurationParametrageForm.ErreurVersionFichier");
                  return resultat;
                }

                // The version scan moved the stream forward, so it is rewound again before the
                // serializer reads the whole document from the start.
                flux.Position = 0;
                // The known types from the advanced filter rules are passed so that derived filter
                // types stored in the file can be deserialized; without them ReadObject fails on
                // those elements.
                DataContractSerializer dataContractSerializer = new DataContractSerializer(typeof(DiffusionParametrage), FiltreEvolueComptaRules.DonnerListeTypePourFiltreEvolueCompta());
                // The "as" cast yields null instead of throwing if the root object is not a
                // DiffusionParametrage.
                DiffusionParametrage dataResult = dataContractSerializer.ReadObject(flux) as DiffusionParametrage;
                resultat.Value = dataResult;
              }
            }
          }
        }
      }
      catch (ZipException)
      {
        // Msg : Fichier de sauvegarde incorrect
        resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Administrations.Revisions.Diffusions.Erreurs.ErreurFichierSauvegardeIncorrect");
      }
      catch (XmlException)
      {
        // Msg : Fichier de sauvegarde incorrect
        resultat.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Administrations.Revisions.Diffusions.Erreurs.ErreurFichierSauvegardeIncorrect");
      }

      return resultat;
    }

    /// <summary>
    /// Returns the integer inside the first element named by LibelleVersionFichier, or 0 when no
    /// such element exists. The stream is left positioned partway through, so the caller must
    /// rewind it.
    /// </summary>
    private static int ObtenirVersionAPartirFichier(FileStream flux)
    {
      int result = 0;
      XmlTextReader reader = new XmlTextReader(flux);
      // A null resolver stops the reader from fetching external resources referenced by the
      // document.
      reader.XmlResolver = null;
      while (reader.Read())
      {
        // Any node with that name matches, including an end tag, but the first match is normally
        // the start tag because documents are read in order.
        if (reader.Name.Equals(LibelleVersionFichier))
        {
          // The extra Read moves from the start tag to its text node. int.Parse throws a
          // FormatException on an empty or non-numeric value, and this method does not catch it.
          reader.Read();
          result = int.Parse(reader.Value, CultureInfo.InvariantCulture);
          return result;
        }
      }

      return result;
    }

    /// <summary>
    /// Rgle pour dfinir s'il est possible de faire une restauration en fonction des slections faites sur la fentre de slection
    /// </summary>
    /// <param name="diffusionParametrage">Le diffusion de paramtrage</param>
    /// <returns>Le rsultat de la restauration possible ou pas</returns>
    public static BusinessResult PeutEffectuerRestauration(RestaurationParametrageUI.DiffusionParametrageUIView diffusionParametrage)
    {
      BusinessResult resultat = new BusinessResult();

      // && binds tighter than ||, so the error is raised when the view is null or when both
      // selections are empty. One selected programme or one selected worksheet is enough to pass.
      if (diffusionParametrage == null || diffusionParametrage.Programmes.SelectedItems.IsEmpty() && diffusionParametrage.Feuilles.SelectedItems.IsEmpty())
      {
        // Msg : Selection d'un seul paramtrage obligatoire pour pouvoir diffuser
        resultat.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Administrations.Revisions.Diffusions.RestaurationParametrageForm.SelectionObligatoire");
      }

      return resultat;
    }

    /// <summary>
    /// on va rechercher la liste des feuilles de la bibliothque associe aux programmes se trouvant dans la liste de slection
    /// </summary>
    /// <param name="diffusionParametrage">Le diffusion de paramtrage</param>
    /// <param name="listeProgTrvSelectionne">List de programmes travaux</param>
    /// <returns>Liste de <see cref="FeuilTrvDiffusionUI"/></returns>
    public static List<FeuilTrvDiffusionUI> ObtenirListeFeuilTrvARestaurer(RestaurationParametrageUI.DiffusionParametrageUIView diffusionParametrage, List<ProgTravailDomaine> listeProgTrvSelectionne)
    {
      List<ProgTrvBranche> listeFeuilTrvBranche = new List<ProgTrvBranche>();
      List<FeuilTrvDiffusionUI> listeFeuilRestaurure = new List<FeuilTrvDiffusionUI>();

      // Ajout a la liste des feuilles restaurer les feuilles slectionnes
      listeFeuilRestaurure.AddRange(diffusionParametrage.Feuilles.SelectedItems.Select(x => x.Entity));

      foreach (ProgTravailDomaine prog in listeProgTrvSelectionne)
      {
        foreach (VersionProgTravail version in prog.ListeVersion)
        {
          // On stocke toutes les branches Type Feuille situe sur ce programme pour ensuite rechercher slon le code fonctionnel la feuille correspondante
          listeFeuilTrvBranche.AddRange(version.ListeBranches.FindAll(x => x.TypeBranche == ProgTrvBrancheType.FeuilleTravail));
        }
      }

      // on parcourt la liste de toute les branches type feuille galement si il y a des feuilles associs au programmes on ajoute la liste des feuilles restaurer
      // si la feuille se trouve dj dans la liste on ne l'ajoute pas
      foreach (ProgTrvBranche feuilTrvBranche in listeFeuilTrvBranche)
      {
        // On verifie si la feuille se trouve dj dans la liste d'attente pour l'ajout a la liste des feuilles restaures
        if (!diffusionParametrage.Feuilles.SelectedItems.Any(x => GuidHelper.IsEqual(x.IdFonctionnel, feuilTrvBranche.CaracteristiquesBranche.FeuilleTrvAssociee.IdFonctionnelFeuilTrv)))
        {
          // Si la feuille n'a pas t trouve on la recherche dans la totalit de la liste
          RestaurationParametrageUI.FeuilTrvDiffusionUIView feuille = diffusionParametrage.Feuilles.FirstOrDefault(x => GuidHelper.IsEqual(x.IdFonctionnel, feuilTrvBranche.CaracteristiquesBranche.FeuilleTrvAssociee.IdFonctionnelFeuilTrv));
          if (feuille != null)
          {
            listeFeuilRestaurure.Add(feuille.Entity);
          }
        }
      }

      return listeFeuilRestaurure;
    }
    #endregion

    #region Mthodes pour la diffusion

    /// <summary>
    /// Rgle pour dfinir si les informations de caractristiques du fichier sont correctes
    /// </summary>
    /// <param name="caracteristiques">Les informations de caractristiques</param>
    /// <returns>Le rsultat du contrle</returns>
    public static BusinessResult EstCorrecteSaisieCaracteristiques(CaracteristiquesSauvegardeUI caracteristiques)
    {
      BusinessResult resultat = new BusinessResult();

      // All checks run in turn and errors add up, so the user sees every invalid field in one
      // pass.
      if (string.IsNullOrEmpty(caracteristiques.NomFichier))
      {
        // Msg : Le nom du fichier est obligatoire
        resultat.AddError((() => caracteristiques.NomFichier), COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Administrations.Revisions.Diffusions.Erreurs.NomFichierObligatoire");
      }

      if (string.IsNullOrEmpty(caracteristiques.CheminFichier))
      {
        // Msg : Le chemin du fichier est obligatoire
        resultat.AddError((() => caracteristiques.CheminFichier), COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Administrations.Revisions.Diffusions.Erreurs.CheminFichierOlbigatoire");
      }
      else if (!string.IsNullOrEmpty(caracteristiques.NomFichier))
      {
        // Msg : Le nom du fichier contient des caractres interdits.
        Regex condition = new Regex("[^a-zA-Z0-9_]", RegexOptions.None, Constants.RegexDefaultMatchTimeout);
        if (condition.IsMatch(caracteristiques.NomFichier))
        {
          resultat.AddError((() => caracteristiques.NomFichier), COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Administrations.Revisions.Diffusions.Erreurs.NomFichierContientCaractereInterdit");
        }

        // Msg : Le chemin n'est pas valide
        if (!Directory.Exists(caracteristiques.CheminFichier))
        {
          resultat.AddError((() => caracteristiques.CheminFichier), COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Administrations.Revisions.Diffusions.Erreurs.CheminIncorrecte");
        }
      }

      // A destination domain is required only when ownership is transferred; otherwise the field
      // is not validated at all.
      if (caracteristiques.TransfererProprieteDomaine)
      {
        if (string.IsNullOrEmpty(caracteristiques.DomaineDestinataire))
        {
          // Msg : Le domaine destinataire est obligatoire.
          resultat.AddError((() => caracteristiques.DomaineDestinataire), COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Administrations.Revisions.Diffusions.Erreurs.CodeDomaineObligatoire");
        }
        else
        {
          int res;
          // The bound is strict: with DomaineMinimum at 102, "102" is rejected and "103" is the
          // first code accepted. Non-numeric text is rejected too.
          if (!int.TryParse(caracteristiques.DomaineDestinataire, out res) || res <= DomaineMinimum)
          {
            resultat.AddError((() => caracteristiques.DomaineDestinataire), BusinessErrorKindsCompta.Revisions.ErreurCodeDomaieNonValide, BusinessErrorResCompta.Revisions.CodeDomaineNonValide);
          }
        }
      }

      return resultat;
    }

    /// <summary>
    /// Permet de convertir une liste de <see cref="ProgTravailDomaine"/> en liste de <see cref="ProgTrvDiffusionUI"/>
    /// </summary>
    /// <param name="listeProgTrvDomaine">Liste de <see cref="ProgTravailDomaine"/></param>
    /// <returns>Liste de <see cref="ProgTrvDiffusionUI"/></returns>
    public static List<ProgTrvDiffusionUI> ConvertirListeProgTravailDomaine(List<ProgTravailDomaine> listeProgTrvDomaine)
    {
      List<ProgTrvDiffusionUI> listeProgTrv = new List<ProgTrvDiffusionUI>();

      foreach (ProgTravailDomaine progTrvDom in listeProgTrvDomaine)
      {
        listeProgTrv.Add(new ProgTrvDiffusionUI
        {
          Code = progTrvDom.Infos.Code,
          Actif = progTrvDom.EstActifSurDomaine,
          DateMAJ = DiffusionParametrageRules.ObtientDerniereDateMAJProgTrv(progTrvDom),
          Id = progTrvDom.ProgTravailId,
          Libelle = progTrvDom.Infos.Libelle,
          PerimetreId = progTrvDom.Infos.PerimetreId
        });
      }

      return listeProgTrv;
    }

    /// <summary>
    /// Permet de convertir une liste de FeuilleTravail en liste de "FeuilTrvDiffusionUI
    /// </summary>
    /// <param name="listeFeuille">Liste de FeuilleTravail</param>
    /// <returns>Liste de FeuilTrvDiffusionUI</returns>
    public static List<FeuilTrvDiffusionUI> ConvertirListeFeuilleTravail(List<FeuilleTravail> listeFeuille)
    {
      List<FeuilTrvDiffusionUI> listeFeuilTrv = new List<FeuilTrvDiffusionUI>();
      foreach (FeuilleTravail feuille in listeFeuille)
      {
        // A worksheet counts as active if any of its activation entries is active, whatever the
        // domain. The null test is redundant because Where never returns null.
        IEnumerable<ActivationFeuilTrv> listeFeuilSurDomaineActif = feuille.ListeEtatActivation.Where(x => x.EstActifSurDomaine);
        bool actif = listeFeuilSurDomaineActif != null && listeFeuilSurDomaineActif.Any();

        listeFeuilTrv.Add(new FeuilTrvDiffusionUI
        {
          Actif = actif,
          Code = feuille.Code,
          DateMAJ = feuille.DateModification,
          Id = feuille.Id,
          IdFonctionnel = feuille.IdFonctionnel,
          Libelle = feuille.Libelle,
          PerimetreId = feuille.PerimetreId,
          TypeFeuille = feuille.TypeFeuille
        });
      }
      
      return listeFeuilTrv;
    }

    /// <summary>
    /// Permet de parcourir la liste des programmes fonctionnels et de les convertir en liste de <see cref="ProgTrvDiffusionUI"/>
    /// </summary>
    /// <param name="listeProgTrv">Liste de programmes fonctionnels</param>
    /// <returns>Liste de <see cref="ProgTrvDiffusionUI"/></returns>
    public static List<ProgTrvDiffusionUI> ConstruireListeProgTrvDiffusionUI(List<DiffusionParametrageProgTrv> listeProgTrv)
    {
      List<ProgTrvDiffusionUI> listeProgTrvDiffusion = new List<ProgTrvDiffusionUI>();
      foreach (DiffusionParametrageProgTrv prog in listeProgTrv)
      {
        listeProgTrvDiffusion.Add(new ProgTrvDiffusionUI
        {
          Code = prog.Code,
          Actif = prog.EstActif,
          DateMAJ = prog.DateDerniereMAJ,
          Id = prog.Id,
          Libelle = prog.Libelle,
          PerimetreId = prog.PerimetreId
        });
      }

      return listeProgTrvDiffusion;
    }

    /// <summary>
    /// Permet de parcourir la liste des feuilles de travail fonctionnelle et de les convertir en liste de <see cref="FeuilTrvDiffusionUI"/>
    /// </summary>
    /// <param name="listeFeuille">Liste de feuilles de travail</param>
    /// <returns>Liste de <see cref="FeuilTrvDiffusionUI"/></returns>
    public static List<FeuilTrvDiffusionUI> ConstruireListeFeuilTrvDiffusionUI(List<DiffusionParametrageFeuilTrv> listeFeuille)
    {
      List<FeuilTrvDiffusionUI> listeFeuilTrvDiffusion = new List<FeuilTrvDiffusionUI>();
      foreach (DiffusionParametrageFeuilTrv feuille in listeFeuille)
      {
        listeFeuilTrvDiffusion.Add(new FeuilTrvDiffusionUI
        {
          Actif = feuille.EstActif,
          Code = feuille.Code,
          DateMAJ = feuille.DateMAJ,
          Id = feuille.Id,
          IdFonctionnel = feuille.IdFonctionnel,
          Libelle = feuille.Libelle,
          PerimetreId = feuille.PerimetreId,
          TypeFeuille = feuille.TypeFeuille
        });
      }

      return listeFeuilTrvDiffusion;
    }
    #endregion

    #region Diffusion et Restauration

    /// <summary>
    /// Permet de construire le rapport en erreur
    /// <param name="estSauvegarde">Est la sauvegarde de paramtrage</param>
    /// <param name="messageErreur">Le message d'erreur a ajouter</param>
    /// </summary>
    /// <returns>Le rapport</returns>
    public static TreatmentReport ConstruireRapportEnErreur(bool estSauvegarde, string messageErreur)
    {
      return ConstruireRapportDiffusion(estSauvegarde, messageErreur, null, null, null, null, null);
    }

    /// <summary>
    /// Permet de construire le rapport de sauvegarde
    /// </summary>
    /// <param name="rapportProgTrv">Partie de rapport sur le programme</param>
    /// <param name="rapportFeuilTrv">Partie de rapport sur les feuilles</param>
    /// <param name="domaineDestinataire">Le domaine destinataire</param>
    /// <param name="nomFichier">Le chemin et le nom du fichier de destination</param>
    /// <returns>Le rapport</returns>
    public static TreatmentReport ConstruireRapportSauvegarde(string rapportProgTrv, string rapportFeuilTrv, string domaineDestinataire, string nomFichier)
    {
      return ConstruireRapportDiffusion(true, null, rapportProgTrv, rapportFeuilTrv, null, domaineDestinataire, nomFichier);
    }

    /// <summary>
    /// Permet de construire le rapport de restauration
    /// </summary>
    /// <param name="rapportProgTrv">Partie de rapport sur le programme</param>
    /// <param name="rapportFeuilTrv">Partie de rapport sur les feuilles</param>
    /// <param name="rapportProgTrvNonRestaure">Partie de rapport sur les programmes qui n'ont pas t restaurs</param>
    /// <param name="domaineDestinataire">Le domaine restaur</param>
    /// <param name="nomFichier">Le chemin et le nom du fichier en cours de restauration</param>
    /// <returns>Le rapport</returns>
    public static TreatmentReport ConstruireRapportRestauration(string rapportProgTrv, string rapportFeuilTrv, string rapportProgTrvNonRestaure, string domaineDestinataire, string nomFichier)
    {
      return ConstruireRapportDiffusion(false, null, rapportProgTrv, rapportFeuilTrv, rapportProgTrvNonRestaure, domaineDestinataire, nomFichier);
    }

    #region Construire partie rapport

    /// <summary>
    /// Construire la partie rapport des feuilles de travail
    /// </summary>
    /// <param name="listeFeuille">Liste des feuilles diffuses</param>
    /// <param name="fournisseurPerimetre">Le fournisseur de perimetre</param>
    /// <returns>Le texte du rapport pour la partie feuille de travail</returns>
    public static string ConstruireRapportPartieFeuilles(List<FeuilleTravail> listeFeuille, IFournisseurPerimetre fournisseurPerimetre)
    {
      StringBuilder rapport = new StringBuilder();
      foreach (FeuilleTravail feuille in listeFeuille)
      {
        //Colonne code, libell, perimetre et date modification
        rapport.AppendLine(feuille.Code + ";" + feuille.Libelle + ";" + fournisseurPerimetre.DonnerLibellePerimetre(feuille.PerimetreId) + ";" + feuille.DateModification.ToShortDateString());
      }

      return rapport.ToString();
    }

    /// <summary>
    /// Construire la partie rapport des feuilles de travails non restaure
    /// </summary>
    /// <param name="listeFeuille">Liste des feuilles</param>
    /// <param name="fournisseurPerimetre">Le fournisseur de perimetre</param>
    /// <returns>Le texte du rapport pour la partie feuille de travail non restaure</returns>
    public static string ConstruireRapportPartieFeuillesNonRestaure(List<FeuilleTravail> listeFeuille, IFournisseurPerimetre fournisseurPerimetre)
    {
      StringBuilder rapport = new StringBuilder();
      rapport.AppendFormatLine(ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.Diffusions.RestaurationParametrageForm.TitreRapportFeuilTrvNonRestaure"));
      foreach (FeuilleTravail feuille in listeFeuille)
      {
        //Colonne code, libell, perimetre et date modification
        rapport.AppendLine(feuille.Code + ";" + feuille.Libelle + ";" + (fournisseurPerimetre.DonnerLibellePerimetre(feuille.PerimetreId).IsNullOrEmpty() ? ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.Diffusions.RestaurationParametrageForm.PerimetreInconnu") : fournisseurPerimetre.DonnerLibellePerimetre(feuille.PerimetreId)) + ";" + feuille.DateModification.ToShortDateString() + ";" + ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.Diffusions.RestaurationParametrageForm.IdDejaPresent"));
      }

      return rapport.ToString();
    }

    /// <summary>
    /// Contruit le la ligne de rapport des programmes de travails
    /// </summary>
    /// <param name="progTrv">Le programme de travail a diffuser</param>
    /// <param name="fournisseurPerimetre">Le fournisseur de perimetre</param>
    /// <returns>Le texte du rapport pour la partie programme de travail</returns>
    public static string ConstruireRapportPartieProgTrv(ProgTravailDomaine progTrv, IFournisseurPerimetre fournisseurPerimetre)
    {
      return progTrv.Infos.Code + ";" + progTrv.Infos.Libelle + ";" + fournisseurPerimetre.DonnerLibellePerimetre(progTrv.Infos.PerimetreId) + ";" + DiffusionParametrageRules.ObtientDerniereDateMAJProgTrv(progTrv).ToShortDateString();
    }

    /// <summary>
    /// Construire la partie rapport des programmes de travails
    /// </summary>
    /// <param name="listeProgTrv">Liste des programmes diffuses</param>
    /// <param name="fournisseurPerimetre">Le fournisseur de perimetre</param>
    /// <returns>Le texte du rapport pour la partie programme de travail</returns>
    public static string ConstruireRapportPartieProgTrv(List<ProgTravailDomaine> listeProgTrv, IFournisseurPerimetre fournisseurPerimetre)
    {
      StringBuilder rapport = new StringBuilder();
      foreach (ProgTravailDomaine prog in listeProgTrv)
      {
        rapport.AppendLine(ConstruireRapportPartieProgTrv(prog, fournisseurPerimetre));
      }

      return rapport.ToString();
    }

    /// <summary>
    /// Construire la partie rapport des programmes de travail non restaurs
    /// </summary>
    /// <param name="progTrv">Le programme de travail</param>
    /// <returns>Le texte du rapport pour la partie programme de travail non restaure</returns>
    public static string ConstruireRapportPartieProgTrvNonRestaure(ProgTravailDomaine progTrv)
    {
      return ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.Diffusions.RestaurationParametrageForm.TypeParametrageProgTrv") + " " + progTrv.Infos.Code + " : " + ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.Diffusions.RestaurationParametrageForm.MessageNonRestauration");
    }

    /// <summary>
    /// Construire la partie rapport des programmes de travail non restaurs
    /// </summary>
    /// <param name="listeProgTrv">Liste de programmes de travaux</param>
    /// <returns>Le texte du rapport pour la partie programme de travail non restaure</returns>
    public static string ConstruireRapportPartieProgTrvNonRestaurés(List<ProgTravailDomaine> listeProgTrv)
    {
      StringBuilder rapport = new StringBuilder();
      foreach (ProgTravailDomaine prog in listeProgTrv)
      {
        rapport.AppendLine(ConstruireRapportPartieProgTrvNonRestaure(prog));
      }

      return rapport.ToString();
    }
    #endregion

    /// <summary>
    /// Permet de construire les titres et informations du rapport de diffusion
    /// </summary>
    /// <param name="estSauvegarde">Si Est sauvegarde c'est un rapport de sauvegarde</param>
    /// <param name="domaineDestinataire">Le domaine concern pour la diffusion</param>
    /// <returns>Le rapport dis</returns>
    public static DiffusionParametrageDonneesRapport ConstruireDonneesRapport(bool estSauvegarde, string domaineDestinataire)
    {
      return new DiffusionParametrageDonneesRapport()
      {
        TitreDiffusionProgTrv = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.Diffusions." + (estSauvegarde ? "SauvegardeParametrageForm.TitreRapportProgTrv" : "RestaurationParametrageForm.TitreRapportProgTrv")),
        TitreDiffusionFeuilTrv = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.Diffusions." + (estSauvegarde ? "SauvegardeParametrageForm.TitreRapportFeuilTrv" : "RestaurationParametrageForm.TitreRapportFeuilTrv")),
        TitreTransfertDomaine = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.Diffusions.RestaurationParametrageForm.TitreRapportTransfertDomaine") + domaineDestinataire,
        TitreDiffusionForm = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.Diffusions." + (estSauvegarde ? "SauvegardeParametrageForm.TitreRapport" : "RestaurationParametrageForm.TitreRapport")),
        // On rcupre le code Collaborateur
        CodeCollaborateur = EntreeComptaUIContext.DefaultContext.CodeCollaborateur
      };
    }

    /// <summary>
    /// Permet de construire le rapport de diffusion de paramtrage
    /// </summary>
    /// <param name="estSauvegarde">Est la sauvegarde de paramtrage</param>
    /// <param name="messageErreur">Le message d'erreur a ajouter</param>
    /// <param name="rapportProgTrv">Partie de rapport sur le programme</param>
    /// <param name="rapportFeuilTrv">Partie de rapport sur les feuilles</param>
    /// <param name="rapportProgTrvNonRestaure">Partie de rapport sur les programmes qui n'ont pas t restaurs</param>
    /// <param name="domaineDestinataire">Le domaine concern pour la diffusion</param>
    /// <param name="nomFichier">Le nom du fichier en cours de diffusion</param>
    /// <returns>Le rapport dis</returns>
    private static TreatmentReport ConstruireRapportDiffusion(bool estSauvegarde, string messageErreur, string rapportProgTrv, string rapportFeuilTrv, string rapportProgTrvNonRestaure, string domaineDestinataire, string nomFichier)
    {
      StringBuilder rapport = new StringBuilder();

      // A null message means success and produces the full summary; any non-null message, even an
      // empty one, produces an error report with only that message.
      if (messageErreur == null)
      {
        // Il n'y pas d'erreur on affiche le rcapitulatif complet
        if (!string.IsNullOrEmpty(rapportProgTrv))
        {
          // on stocke dans le rapport info le programme transfert
          rapport.AppendLine(ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.Diffusions." + (estSauvegarde ? "SauvegardeParametrageForm.TitreRapportProgTrv" : "RestaurationParametrageForm.TitreRapportProgTrv")));
          rapport.AppendLine(rapportProgTrv);
          rapport.AppendLine("");
        }

        if (!string.IsNullOrEmpty(rapportFeuilTrv))
        {
          // on stocke dans le rapport info la feuille transfert
          rapport.AppendLine(ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.Diffusions." + (estSauvegarde ? "SauvegardeParametrageForm.TitreRapportFeuilTrv" : "RestaurationParametrageForm.TitreRapportFeuilTrv")));
          rapport.AppendLine(rapportFeuilTrv);
          rapport.AppendLine("");
        }

        if (!string.IsNullOrEmpty(rapportProgTrvNonRestaure))
        {
          // on stocke dans le rapport info les programmes de travail non restaurs
          rapport.AppendLine(ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.Diffusions.RestaurationParametrageForm.TitreRapportProgTrvNonRestaures"));
          rapport.AppendLine(rapportProgTrvNonRestaure);
          rapport.AppendLine("");
        }

        // on stocke dans le rapport info le domaine concern que ce soit pour une sauvegarde ou une restauration
        // Si il n'y pas le paramtre domaine on n'affiche rien 
        if (!string.IsNullOrEmpty(domaineDestinataire) && !domaineDestinataire.Equals("0"))
        {
          rapport.AppendLine(ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.Diffusions.RestaurationParametrageForm.TitreRapportTransfertDomaine") + domaineDestinataire);
        }

        // on stocke dans le rapport info le nom du fichier
        rapport.AppendLine("");
        rapport.AppendLine(nomFichier);
      }
      else
      {
        // Cas avec message d'erreur on ajoute le message d'erreur dans le rapport
        rapport.AppendLine(messageErreur);
      }
      string dossierCreateur = string.Empty;
      // Rcupration du code dossier de l'utilisateur
      if (!EntreeComptaUIContext.DefaultContext.CodeDossier.IsNullOrEmpty())
      {
        dossierCreateur = EntreeComptaUIContext.DefaultContext.CodeDossier;
      }

      TreatmentReport report = new TreatmentReport()
      {
        Comment = rapport.ToString().ToCharArray(),
        ComputerName = Environment.MachineName,
        DomainId = ClientContext.Current.DomainId,
        FunctionalId = Guid.NewGuid(),
        Id = Guid.NewGuid(),
        StartDate = DateTime.Now,
        EndDate = DateTime.Now,
        Title = ApplicationResources.Instance.GetString("ComptaGenerale.Administrations.Revisions.Diffusions." + (estSauvegarde ? "SauvegardeParametrageForm.TitreRapport" : "RestaurationParametrageForm.TitreRapport")),
        // Slection de l'tat du traitement suivant sil y a une erreur ou pas
        TreatmentState = (messageErreur == null ? TreatmentState.Success : TreatmentState.Error),
        // Rcupration du nom de l'utilisateur
        UserCode = EntreeComptaUIContext.DefaultContext.CodeCollaborateur,
        // Construction du type de rapport slon l'action : Sauvegarde/Restauration
        TreatmentType = new TreatmentType()
        {
          Id = estSauvegarde ? (short)23 : (short)22
        },
        TreatmentReportInformations = new Collection<TreatmentReportInformation>(),
        VersionApplication = Assembly.GetExecutingAssembly().GetName().Version.ToString()
      };

      // Grouping is set only when the user context has a folder code; otherwise it keeps its
      // default value.
      if (!dossierCreateur.IsEmpty())
      {
        report.Grouping = dossierCreateur;
      }

      return report;
    }
    #endregion

    #endregion

    /// <summary>
    /// Permet d'obtenir la liste des programmes de paramtrage associs aux programmes fonctionnels slectionns
    /// </summary>
    /// <param name="listeProgTravail">Liste de programmes fonctionnels</param>
    /// <param name="listeFeuilleTravail">Liste de feuilles de travail</param>
    /// <param name="programmesSelectionnes">Liste de programme slectionns au moment de la diffusion</param>
    /// <param name="feuillesSelectionnees">Liste des feuilles slectionnes au moment de la diffusion</param>
    /// <param name="prog">Le programme a diffuser</param>
    /// <returns>Le rsultat de mtier</returns>
    public static BusinessResult ObtientListeProgrammesASauvegarder(
      List<ProgTravailDomaine> listeProgTravail,
      List<FeuilleTravail> listeFeuilleTravail,
      List<ProgTravailDomaine> programmesSelectionnes,
      List<FeuilleTravail> feuillesSelectionnees,
      SauvegardeParametrageUI.ProgTrvDiffusionUIView prog)
    {
      BusinessResult resultat = new BusinessResult();
      if (prog != null && listeProgTravail != null)
      {
        // On recherche le programme slectionn dans la liste totale du parametrage
        ProgTravailDomaine progTrv = listeProgTravail.Find(p => p.ProgTravailId.Equals(prog.Id));

        if (progTrv != null && programmesSelectionnes != null)
        {
          // on parcourt la liste des versions du programme pour complter le programme avec ses informations bases de donnes
          foreach (VersionProgTravail version in progTrv.ListeVersion)
          {
            // Chargement des branches du programme
            var resultatListeBranche = ServiceProviderHelper<IParamProgTravailService>.Instance.ChargerListeProgTrvBranche(version.Id, version.DomaineId);

            // Errors from loading any version are merged into the result. Once one load has
            // failed, IsSuccess stays false, so the branches of later versions are not assigned
            // either and each version keeps its previous branch list.
            resultat.Merge(resultatListeBranche);

            if (resultat.IsSuccess && resultatListeBranche.Value != null)
            {
              // affectation de la liste des branches du programme trouves
              version.ListeBranches = resultatListeBranche.Value;
            }

            // Ajout de la slection en tte et pied de page
            AjoutFeuillesEnTeteEtPiedDePage(listeFeuilleTravail, feuillesSelectionnees, version);

            // On parcourt la liste des branches pour verifier si il sagit dune feuille et si il y a des propriets dans la feuille de travail
            foreach (ProgTrvBranche branche in version.ListeBranches)
            {
              if (branche != null)
              {
                // si la proprit contient une feuille de travail associes on recherche a slectionner la feuille
                if (branche.TypeBranche.Equals(ProgTrvBrancheType.FeuilleTravail) && listeFeuilleTravail != null && branche.CaracteristiquesBranche != null && branche.CaracteristiquesBranche.FeuilleTrvAssociee != null)
                {
                  FeuilleTravail feuilleTrvAssociee = listeFeuilleTravail.Find(f => f.IdFonctionnel.Equals(branche.CaracteristiquesBranche.FeuilleTrvAssociee.IdFonctionnelFeuilTrv));
                  if (feuilleTrvAssociee != null)
                  {
                    // Contains relies on FeuilleTravail equality, by reference unless the type
                    // overrides it. The same sheet given as a different instance can therefore be
                    // added twice.
                    if (feuillesSelectionnees != null && !feuillesSelectionnees.Contains(feuilleTrvAssociee))
                    {
                      feuillesSelectionnees.Add(feuilleTrvAssociee);
                    }
                  }
                }
              }
            }
          }

          // Ajout de la slection du parametrage programme
          programmesSelectionnes.Add(progTrv);
        }
      }

      return resultat;
    }

    /// <summary>
    /// Adds the header and footer worksheets named in the version properties, when present in the
    /// library. An empty id or an id not found in the library adds nothing.
    /// </summary>
    private static void AjoutFeuillesEnTeteEtPiedDePage(List<FeuilleTravail> listeFeuilleTravail, List<FeuilleTravail> feuillesSelectionnees, VersionProgTravail version)
    {
      if (version.Caracteristiques != null && version.Caracteristiques.Proprietes != null &&
                        !GuidHelper.IsNullOrEmpty(version.Caracteristiques.Proprietes.IdFonctionnelFeuilTrvEnTete) && listeFeuilleTravail != null)
      {
        FeuilleTravail feuille = listeFeuilleTravail.Find(x => x.IdFonctionnel.Equals(version.Caracteristiques.Proprietes.IdFonctionnelFeuilTrvEnTete));
        if (feuille != null)
        {
          if (feuillesSelectionnees != null && !feuillesSelectionnees.Contains(feuille))
          {
            feuillesSelectionnees.Add(feuille);
          }
        }
      }

      if (version.Caracteristiques != null && version.Caracteristiques.Proprietes != null &&
                        !GuidHelper.IsNullOrEmpty(version.Caracteristiques.Proprietes.IdFonctionnelFeuilTrvPiedPage) && listeFeuilleTravail != null)
      {
        FeuilleTravail feuille = listeFeuilleTravail.Find(x => x.IdFonctionnel.Equals(version.Caracteristiques.Proprietes.IdFonctionnelFeuilTrvPiedPage));
        if (feuille != null)
        {
          if (feuillesSelectionnees != null && !feuillesSelectionnees.Contains(feuille))
          {
            feuillesSelectionnees.Add(feuille);
          }
        }
      }
    }

    /// <summary>
    /// Permet de rcuprer les valeurs pour les stocker dans un objet <see cref="DiffusionParametrageUI"/>
    /// </summary>
    /// <param name="diffusionParametrage">Le parametre diffusion rcupr du fichier</param>
    /// <returns><see cref="DiffusionParametrageUI"/></returns>
    public static DiffusionParametrageUI InitialiserDiffusionParametrageUI(DiffusionParametrage diffusionParametrage)
    {
      // A new Id is generated each time, so two loads of the same file give views with different
      // ids.
      return new DiffusionParametrageUI
      {
        Id = Guid.NewGuid(),
        Feuilles = ConvertirListeFeuilleTravail(diffusionParametrage.listeFeuilTrv),
        Programmes = ConvertirListeProgTravailDomaine(diffusionParametrage.listeProgTrv),
        DomaineDestinataireId = diffusionParametrage.DomaineId,
        ListePerimetre = diffusionParametrage.listePerimetre,
        ListeDroitPerimetre = diffusionParametrage.listeDroitPerimetre,
        ListeDomaineAutorise = diffusionParametrage.ListeDomaineAutorise,
        PerimetreIdFichierSauvegarde = diffusionParametrage.PerimetreId
      };
    }

    /// <summary>
    /// Permet de liste des feuilles possdant le mme code sur un mme priomtre
    /// </summary>
    /// <param name="bibliothequeFeuilles">Liste des feuilles</param>
    /// <param name="utilisateurPerimetreId">Identifiant du priomtre de l'utilisateur</param>
    /// <returns>Liste de feuilles avec prsence de doublons</returns>
    public static List<FeuilTrvDiffusionUI> VerifierDoublonsFeuilles(List<FeuilTrvDiffusionUI> bibliothequeFeuilles, Guid utilisateurPerimetreId)
    {
      List<FeuilTrvDiffusionUI> listeFeuillesDoublonsTmp = new List<FeuilTrvDiffusionUI>();
      List<FeuilTrvDiffusionUI> listeFeuillesPerimetreUtilisateur = bibliothequeFeuilles.FindAll(f => f.PerimetreId.Equals(utilisateurPerimetreId));

      foreach (FeuilTrvDiffusionUI feuille in listeFeuillesPerimetreUtilisateur)
      {
        List<FeuilTrvDiffusionUI> listeMemeCodeFeuille = listeFeuillesPerimetreUtilisateur.FindAll(f => f.Code.Equals(feuille.Code));
        if (listeMemeCodeFeuille.Count > 1)
        {
          if (listeFeuillesDoublonsTmp.Find(f => f.Code.Equals(feuille.Code)) == null)
          {
            listeFeuillesDoublonsTmp.Add(feuille);
          }
        }
      }

      return listeFeuillesDoublonsTmp;
    }

    /// <summary>
    /// Retourne le domaine de destination corrig pour le cas du poste SL
    /// </summary>
    /// <param name="diffusionParametrageUI">Le diffusion de paramtrage restaurer</param>
    public static void DetermineDomaineDestinationCasPosteSL(RestaurationParametrageUI.DiffusionParametrageUIView diffusionParametrageUI)
    {
      // Cas du poste SL
      if (CommandLineHelper.GetBooleanFlag(CstLigneCommandeTechnique.POSTESL, false))
      {
        int? domaineGamme = diffusionParametrageUI.DomaineDestinataireId;
        if (domaineGamme == 0)
        {
          // Affectation du domaine courant
          diffusionParametrageUI.SetValueWithoutEdit(SauvegardeParametrageUI.DiffusionParametrageUIView.DomaineDestinataireIdProperty, (int?)ClientContext.Current.DomainId);
        }
      }
    }

    /// <summary>
    /// Permet de metter  jour les paramtres pour le programme  restaurer en fonction du paramtre <paramref name="nouveauDomaineParametrage"/> et du <paramref name="nouveauPerimetreParametrageId"/>
    /// </summary>
    /// <param name="progTrv">Programme de travail  restaurer</param>
    /// <param name="nouveauDomaineParametrage">Le nouveau domaine sur lequel restaurer le programme</param>
    /// <param name="nouveauPerimetreParametrageId">Le nouveau priomtre sur lequel restaurer le programme</param>
    /// <param name="listeProgTrvASupprimer">La liste des programmes supprimer</param>
    /// <param name="domaineCommun">Le domaine commun</param>
    /// <param name="domaineCourant">Le domaine courant</param>
    /// <returns>Le rsultat du mtier</returns>
    public static BusinessResult MettreAJourParametreRestaurationProgTravail(ProgTravailDomaine progTrv, int nouveauDomaineParametrage, Guid nouveauPerimetreParametrageId, List<ProgTravailDomaine> listeProgTrvASupprimer, int domaineCommun, int domaineCourant)
    {
      // The result is always returned empty; this method adds no errors.
      BusinessResult resultat = new BusinessResult();

      // Cas programme commun
      if (progTrv.ProgTravailDomaineId == domaineCommun)
      {
        progTrv.ActivationDomaineId = domaineCourant;
      }
      else if (progTrv.ProgTravailDomaineId != domaineCommun && !GuidHelper.IsNullOrEmpty(nouveauPerimetreParametrageId))
      {
        // Cas programme de domaine
        progTrv.ActivationDomaineId = nouveauDomaineParametrage;
        progTrv.ProgTravailDomaineId = nouveauDomaineParametrage;
        progTrv.Infos.PerimetreId = nouveauPerimetreParametrageId;
        // Called after the programme's own fields are set, so that its versions and branches are
        // moved to the same scope and domain as the programme itself.
        DiffusionParametrageRules.ChangerPerimetresEtDomainesProgTrv(progTrv, nouveauPerimetreParametrageId, nouveauDomaineParametrage);
      }
      else
      {
        // Cas priomtre non pris en compte on supprimer
        listeProgTrvASupprimer.Add(progTrv);
      }

      return resultat;
    }

    /// <summary>
    /// Permet de mettre  jour les paramtres pour la feuille de travail  restaurer en fonction du paramtre <paramref name="perimetreIdCible"/> et du <paramref name="domaineIdCible"/>
    /// </summary>
    /// <param name="feuilTrv">Feuille de travail</param>
    /// <param name="perimetreIdCible">Le priomtre sur lequel restaurer la feuille</param>
    /// <param name="domaineIdCible">Le domaine sur lequel restaurer la feuille</param>
    public static void MettreAJourParametreRestaurationFeuilTravail(FeuilleTravail feuilTrv, Guid perimetreIdCible, int domaineIdCible)
    {
      // Activation is read for the worksheet's original domain before DomaineId is overwritten
      // below; reversing the order would look up the target domain instead.
      bool estActif = RechercheActivationFeuille(feuilTrv.ListeEtatActivation, feuilTrv.DomaineId);

      // un objet de type Feuille de travail ne peut etre que sur un seul domaine
      feuilTrv.ListeEtatActivation.Clear();
      feuilTrv.ListeEtatActivation.Add(new ActivationFeuilTrv
      {
        DomaineActivationId = DomaineRules.EstDomaineCommun(feuilTrv.DomaineId) ? ClientContext.Current.DomainId : domaineIdCible,
        EstActifSurDomaine = estActif,
      });

      feuilTrv.DomaineId = domaineIdCible;
      feuilTrv.PerimetreId = perimetreIdCible;
      DiffusionParametrageRules.ChangerPerimetresFeuilTrv(feuilTrv, perimetreIdCible);
    }

    /// <summary>
    /// A missing activation entry for the domain counts as active, so a worksheet with no state
    /// recorded there is restored as active.
    /// </summary>
    private static bool RechercheActivationFeuille(List<ActivationFeuilTrv> listeEtatActivation, int domaineIdParametrage)
    {
      bool estAcivatif;
      ActivationFeuilTrv activation = listeEtatActivation.Find(a => a.DomaineActivationId.Equals(domaineIdParametrage));
      if (activation == null)
      {
        estAcivatif = true;
      }
      else
      {
        estAcivatif = activation.EstActifSurDomaine;
      }
      return estAcivatif;
    }
  }
}
