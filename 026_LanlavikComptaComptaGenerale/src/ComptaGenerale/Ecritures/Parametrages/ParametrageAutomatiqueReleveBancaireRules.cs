using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages
{
  /// <summary>
  /// These are stateless rules for setting up bank statement import: establishment codes, label
  /// rule lines, providers and folders.
  /// </summary>
  public static class ParametrageAutomatiqueReleveBancaireRules
  {
    /// <summary>
    /// This command-line argument switches the Sycomore providers to the test server.
    /// </summary>
    public static readonly string ArgumentServeurTestCedricom = @"/servTest_frnRBEnLigne";
    /// <summary>
    /// These folder names are substituted into the default path patterns, one per provider type.
    /// </summary>
    public static readonly string RepertoireLocal = @"Repertoire";
    public static readonly string RepertoireSycomore = @"Sycomore";
    public static readonly string RepertoireSycomoreReleves = @"SycomoreReleves";
    public static readonly string RepertoireJeDeclare = @"JeDeclare";

    /// <summary>
    /// Répertoire des relevés Plateforme bancaire
    /// </summary>
    public static readonly string RepertoirePlateforme = @"Intermediation";

    /// <summary>
    /// Vérifie si le code établissement est valide
    /// </summary>
    /// <param name="codeEtablissement"></param>
    /// <returns></returns>
    public static bool VerifierCodeEtablissement(string codeEtablissement)
    {
      bool resultat = true;

      // The keyword TOUS is accepted in any letter case and skips the format check. The
      // establishment code must not be null, since ToCharArray is called on it.
      if (!string.Equals(codeEtablissement, @"TOUS", StringComparison.CurrentCultureIgnoreCase))
      {
        var codeEtablissementEnChar = codeEtablissement.ToCharArray();

        // Any other value must be exactly 5 characters long. For example, 30004 passes, while 3004
        // and 3000A do not.
        if (codeEtablissementEnChar.Length != 5)
        {
          resultat = false;
        }
        else
        {
          for (int i = 0; i < codeEtablissementEnChar.Length; i++)
          {
            // The result is ANDed across all characters, so a single non-numeric character makes
            // the whole code invalid.
            resultat = resultat && char.IsNumber(codeEtablissementEnChar[i]);
          }
        }
      }

      return resultat;
    }

    /// <summary>
    /// Vérfie la valiité du code établissement assicé à l'établissement associé aux libellés d'ajout
    /// </summary>
    /// <param name="param"></param>
    /// <param name="codeEtablissement"></param>
    public static BusinessResult VerifierCodeEtablissementParamReleveBancaireCFONBAjoutLib(ParamReleveBancaireCFONBAjoutLib param, string codeEtablissement)
    {
      BusinessResult result = new BusinessResult();

      if (!VerifierCodeEtablissement(codeEtablissement))
      {
        result.AddError<string>(() => param.EtablissementAjout, COBusinessErrorKinds.DonneeIncorrecte, @"ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancairesErrors.CodeEtablissement");
      }

      return result;
    }

    /// <summary>
    /// Vérfie la valiité du code établissement assicé à l'établissement associé aux libellés d'inversion
    /// </summary>
    /// <param name="param"></param>
    /// <param name="codeEtablissement"></param>
    public static BusinessResult VerifierCodeEtablissementParamReleveBancaireCFONBInversionLib(ParamReleveBancaireCFONBInversionLib param, string codeEtablissement)
    {
      BusinessResult result = new BusinessResult();

      if (!VerifierCodeEtablissement(codeEtablissement))
      {
        result.AddError<string>(() => param.EtablissementInversion, COBusinessErrorKinds.DonneeIncorrecte, @"ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancairesErrors.CodeEtablissement");
      }

      return result;
    }

    /// <summary>
    /// Vérfie la valiité du code établissement associé à l'établissement associé aux libellés de compensation
    /// </summary>
    /// <param name="param"></param>
    /// <param name="codeEtablissement"></param>
    public static BusinessResult VerifierCodeEtablissementParamReleveBancairelCFONBExclusionLibComp(ParamReleveBancairelCFONBExclusionLibComp param, string codeEtablissement)
    {
      BusinessResult result = new BusinessResult();

      if (!VerifierCodeEtablissement(codeEtablissement))
      {
        result.AddError<string>(() => param.EtablissementExclusion, COBusinessErrorKinds.DonneeIncorrecte, @"ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancairesErrors.CodeEtablissement");
      }

      return result;
    }

    /// <summary>
    /// Vérifie la valiité du code établissement associé à l'établissement associé aux libellés de correspondance
    /// </summary>
    /// <param name="param"></param>
    /// <param name="codeEtablissement"></param>
    public static BusinessResult VerifierCodeEtablissementParamReleveBancaireCFONBCorrespondanceLib(ParamReleveBancaireCFONBCorrespondanceLib param, string codeEtablissement)
    {
      BusinessResult result = new BusinessResult();

      if (!VerifierCodeEtablissement(codeEtablissement))
      {
        result.AddError<string>(() => param.EtablissementCorrespondance, COBusinessErrorKinds.DonneeIncorrecte, @"ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancairesErrors.CodeEtablissement");
      }

      return result;
    }

    /// <summary>
    /// Vérifie l'état de la checkBox mettreAJour. Si le controle CheckBox est actif que les listes de libellés sont vides alors
    /// Modifier l'état du checkBox non actif.
    /// </summary>
    /// <param name="etatActuelCheckBox"></param>
    /// <param name="listeCorrespondanteHasElement"></param>
    /// <returns></returns>
    public static bool VerifierCheckBoxMajAFalseSiNonActivee(bool etatActuelCheckBox, bool listeCorrespondanteHasElement)
    {
      // The checkbox is forced off only when it is checked and its list is empty. In every other
      // case its current state is kept.
      if (!(listeCorrespondanteHasElement) & (etatActuelCheckBox))
      {
        return false;
      }

      return etatActuelCheckBox;

    }

    /// <summary>
    /// Vérifie qu'il n'y a pas de doublons dans la liste de libellés d'ajout
    /// </summary>
    /// <param name="listeLibAjout"></param>
    /// <returns>Le nombre de doublons trouvé ou 0 si aucun</returns>
    public static int VerifierSuppressionDoublonListeParamReleveBancaireCFONBAjoutLib(List<ParamReleveBancaireCFONBAjoutLib> listeLibAjout)
    {
      // The count is taken before the list is changed, because deduplication edits the caller's
      // list in place. For example, 5 lines holding one pair of equal entries become 4, and the
      // method returns 1.
      int nbResultatsAvecDoublons = listeLibAjout.Count;

      SupprimerDoublonListeParamReleveBancaireCFONBAjoutLib(listeLibAjout);

      return nbResultatsAvecDoublons - listeLibAjout.Count;
    }

    /// <summary>
    /// Vérifie qu'il n'y a pas de doublons dans la liste de libellés d'inversion
    /// </summary>
    /// <param name="listeLibInversion"></param>
    /// <returns>Le nombre de doublons trouvé ou 0 si aucun</returns>
    public static int VerifierSuppressionDoublonListeParamReleveBancaireCFONBInversionLib(List<ParamReleveBancaireCFONBInversionLib> listeLibInversion)
    {
      // The count is read first because the list is shrunk in place. The difference is the number
      // of removed lines, and it is 0 when nothing repeats.
      int nbResultatsAvecDoublons = listeLibInversion.Count;

      SupprimerDoublonListeParamReleveBancaireCFONBInversionLib(listeLibInversion);

      return nbResultatsAvecDoublons - listeLibInversion.Count;
    }

    /// <summary>
    /// Vérifie qu'il n'y a pas de doublons dans la liste de libellés d'exclusion
    /// </summary>
    /// <param name="listeLibExclusion"></param>
    /// <returns>Le nombre de doublons trouvé ou 0 si aucun</returns>
    public static int VerifierSuppressionDoublonListeParamReleveBancairelCFONBExclusionLibComp(List<ParamReleveBancairelCFONBExclusionLibComp> listeLibExclusion)
    {
      // The count is taken before deduplication, which mutates the given list. The result is the
      // number of lines that were dropped.
      int nbResultatsAvecDoublons = listeLibExclusion.Count;

      SupprimerDoublonListeParamReleveBancairelCFONBExclusionLibComp(listeLibExclusion);

      return nbResultatsAvecDoublons - listeLibExclusion.Count;
    }

    /// <summary>
    /// Vérifie qu'il n'y a pas de doublons dans la liste de libellés de correspondance
    /// </summary>
    /// <param name="listeLibCorres"></param>
    /// <returns>Le nombre de doublons trouvé ou 0 si aucun</returns>
    public static int VerifierSuppressionDoublonListeParamReleveBancaireCFONBCorrespondanceLib(List<ParamReleveBancaireCFONBCorrespondanceLib> listeLibCorres)
    {
      // The original size is kept so that the lines removed in place can be counted. An empty list
      // returns 0.
      int nbResultatsAvecDoublons = listeLibCorres.Count;

      SupprimerDoublonListeParamReleveBancaireCFONBCorrespondanceLib(listeLibCorres);

      return nbResultatsAvecDoublons - listeLibCorres.Count;
    }

    /// <summary>
    /// Supprime des doublons de la liste de libellés de correspondance
    /// </summary>
    /// <param name="listeCorrespLib"></param>
    private static void SupprimerDoublonListeParamReleveBancaireCFONBCorrespondanceLib(List<ParamReleveBancaireCFONBCorrespondanceLib> listeCorrespLib)
    {
      for (int i = 0; i < listeCorrespLib.Count; i++)
      {
        // suppression des doublons au format ajouté
        var paramI = listeCorrespLib[i];
        // A line counts as a duplicate when the establishment matches exactly and both labels
        // match after trimming, ignoring case under the current culture. Every match is removed,
        // including the current entry itself, and that entry is then put back at the front. The
        // list ends up with one copy of each group, but the kept copies drift to the start.
        var paramIDoublon = listeCorrespLib
          .Where(x => string.Equals(x.EtablissementCorrespondance, paramI.EtablissementCorrespondance) &&
                      string.Equals(x.LibOrigineCorrespondance.Trim(), paramI.LibOrigineCorrespondance.Trim(), StringComparison.CurrentCultureIgnoreCase) &&
                      string.Equals(x.LibRetenuCorrespondance.Trim(), paramI.LibRetenuCorrespondance.Trim(), StringComparison.CurrentCultureIgnoreCase)).ToList();

        // A count of 1 means the entry matched only itself, so the list is left unchanged.
        if (paramIDoublon.Count > 1)
        {
          listeCorrespLib.RemoveRange(paramIDoublon);
          // Remettre la premiere occurence du doublon dans la liste
          listeCorrespLib.Insert(0, paramI);
        }
      }
    }
    /// <summary>
    /// Supprime des doublons de la liste de libellés d'exclusion
    /// </summary>
    /// <param name="listeLibExclusion"></param>
    private static void SupprimerDoublonListeParamReleveBancairelCFONBExclusionLibComp(List<ParamReleveBancairelCFONBExclusionLibComp> listeLibExclusion)
    {
      for (int i = 0; i < listeLibExclusion.Count; i++)
      {
        // suppression des doublons au format ajouté
        var paramI = listeLibExclusion[i];
        // Exclusion lines are duplicates on the same establishment, the same trimmed line code
        // (case ignored), and the same operation code (case ignored, not trimmed).
        // CodeLigneAExclure must be non-null.
        var paramIDoublon = listeLibExclusion
          .Where(x => string.Equals(x.EtablissementExclusion, paramI.EtablissementExclusion) &&
                      string.Equals(x.CodeLigneAExclure.Trim(), paramI.CodeLigneAExclure.Trim(), StringComparison.CurrentCultureIgnoreCase) &&
                      string.Equals(x.CodeOperation, paramI.CodeOperation, StringComparison.CurrentCultureIgnoreCase)).ToList();

        // Matches are removed and the current entry is reinserted at index 0, so one copy of the
        // group survives.
        if (paramIDoublon.Count > 1)
        {
          listeLibExclusion.RemoveRange(paramIDoublon);
          // Remettre la premiere occurence du doublon dans la liste
          listeLibExclusion.Insert(0, paramI);
        }
      }
    }
    /// <summary>
    /// Supprime des doublons de la liste de libellés d'inversion
    /// </summary>
    /// <param name="listeLibInversion"></param>
    private static void SupprimerDoublonListeParamReleveBancaireCFONBInversionLib(List<ParamReleveBancaireCFONBInversionLib> listeLibInversion)
    {
      for (int i = 0; i < listeLibInversion.Count; i++)
      {
        // suppression des doublons au format ajouté
        var paramI = listeLibInversion[i];
        // Inversion lines are duplicates on the same establishment, the same ChoixLigne, and the
        // same trimmed LibelleContient (case ignored). LibelleContient must be non-null.
        var paramIDoublon = listeLibInversion
          .Where(x => string.Equals(x.EtablissementInversion, paramI.EtablissementInversion) &&
                      x.ChoixLigne == paramI.ChoixLigne &&
                      string.Equals(x.LibelleContient.Trim(), paramI.LibelleContient.Trim(), StringComparison.CurrentCultureIgnoreCase)).ToList();

        // Only a group of two or more is rewritten, with its current entry kept at the front.
        if (paramIDoublon.Count > 1)
        {
          listeLibInversion.RemoveRange(paramIDoublon);
          // Remettre la premiere occurence du doublon dans la liste
          listeLibInversion.Insert(0, paramI);
        }
      }
    }
    /// <summary>
    /// Supprime des doublons de la liste de libellés d'ajout
    /// </summary>
    /// <param name="listeLibAjout"></param>
    private static void SupprimerDoublonListeParamReleveBancaireCFONBAjoutLib(List<ParamReleveBancaireCFONBAjoutLib> listeLibAjout)
    {
      for (int i = 0; i < listeLibAjout.Count; i++)
      {
        // suppression des doublons au format ajouté
        var paramI = listeLibAjout[i];
        // Addition lines are duplicates on the same establishment, the same trimmed operation code
        // and the same trimmed custom label, both compared ignoring case. Neither field may be
        // null.
        var paramIDoublon = listeLibAjout
          .Where(x => string.Equals(x.EtablissementAjout, paramI.EtablissementAjout) &&
                      string.Equals(x.CodeOperation.Trim(), paramI.CodeOperation.Trim(), StringComparison.CurrentCultureIgnoreCase) &&
                      string.Equals(x.LibellePersonnalise.Trim(), paramI.LibellePersonnalise.Trim(), StringComparison.CurrentCultureIgnoreCase)).ToList();

        // The group is collapsed to the current entry, which is moved to the head of the list.
        if (paramIDoublon.Count > 1)
        {
          listeLibAjout.RemoveRange(paramIDoublon);
          // Remettre la premiere occurence du doublon dans la liste
          listeLibAjout.Insert(0, paramI);
        }
      }
    }

    /// <summary>
    /// Préparer le message contenant le nombre de doublons trouvé
    /// </summary>
    /// <param name="nbDoublonCorrespondanceLib"></param>
    /// <param name="nbDoublonExclusionLib"></param>
    /// <param name="nbDoublonInversionLib"></param>
    /// <param name="nbDoublonAjoutLib"></param>
    /// <returns></returns>
    public static string PreparerMessageDoublons(int nbDoublonCorrespondanceLib, int nbDoublonExclusionLib, int nbDoublonInversionLib, int nbDoublonAjoutLib)
    {
      string message = string.Empty;

      string messageCorrespondance = string.Empty;
      string messageExclusion = string.Empty;
      string messageInversion = string.Empty;
      string messageAjout = string.Empty;
      const string sautDeLigne = "\n";

      // A section is added only for a table that has at least one duplicate.
      if (nbDoublonCorrespondanceLib > 0)
      {
        messageCorrespondance = String.Format(CultureInfo.CurrentUICulture,
                                              sautDeLigne + @"- {0} " + ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancairesErrors.MessageDoublonTable") + " {1}",
                                              nbDoublonCorrespondanceLib,
                                              ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancairesErrors.TableLibelleCorrespondance"));
      }

      if (nbDoublonExclusionLib > 0)
      {
        messageExclusion = String.Format(CultureInfo.CurrentUICulture,
                                         sautDeLigne + @"- {0} " + ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancairesErrors.MessageDoublonTable") + " {1}",
                                         nbDoublonExclusionLib,
                                         ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancairesErrors.TableLibelleExclusion"));
      }

      if (nbDoublonInversionLib > 0)
      {
        messageInversion = String.Format(CultureInfo.CurrentUICulture,
                                         sautDeLigne + @"- {0} " + ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancairesErrors.MessageDoublonTable") + " {1}",
                                         nbDoublonInversionLib,
                                         ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancairesErrors.TableInversionLibelle"));
      }

      if (nbDoublonAjoutLib > 0)
      {
        messageAjout = String.Format(CultureInfo.CurrentUICulture,
                                     sautDeLigne + @"- {0} " + ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancairesErrors.MessageDoublonTable") + " {1}",
                                     nbDoublonAjoutLib,
                                     ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancairesErrors.TableLibelleAjout"));
      }

      // The header shows the sum of the four counts. For example, 2 correspondence duplicates and
      // 1 addition duplicate give a header starting with 3. It is followed by two lines, each
      // starting with a newline and a dash, in the fixed order correspondence, exclusion,
      // inversion, addition.
      int totalDoublons = nbDoublonCorrespondanceLib + nbDoublonExclusionLib + nbDoublonInversionLib + nbDoublonAjoutLib;

      // When there are no duplicates, an empty string is returned, so callers can test for an
      // empty message to skip showing it.
      if (totalDoublons > 0)
      {
        message = String.Format(CultureInfo.CurrentUICulture,
                                @"{0} " + ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancairesErrors.MessageDoublonTotal"),
                                totalDoublons) + messageCorrespondance + messageExclusion + messageInversion + messageAjout;
      }

      return message;
    }

    /// <summary>
    /// Construit la liste des fournisseurs de relevé bancaire par défaut
    /// </summary>
    /// <param name="listeFrs"></param>
    /// <returns></returns>
    public static List<ParamReleveBancaireFrs> ConstruireListeParamReleveBancaireFrs(List<ParamReleveBancaireFrs> listeFrs)
    {
      List<ParamReleveBancaireFrs> resultat;

      // The caller's list is reused and reordered in place rather than copied. A null list gives a
      // new empty list.
      if (listeFrs != null)
      {
        resultat = listeFrs;
      }
      else
      {
        resultat = new List<ParamReleveBancaireFrs>();
      }

      var paramFrsLocal = resultat.FirstOrDefault(x => x.TypeFournisseur == TypeFournisseurReleveBancaire.LocalRepertoire);

      // The local folder provider is moved to the end of the list. Only the first such entry is
      // moved, and the others keep their order.
      if (paramFrsLocal != null)
      {
        resultat.Remove(paramFrsLocal);
        resultat.Add(paramFrsLocal);
      }

      return resultat;
    }

    /// <summary>
    /// Verif de la saisie complè dans le formulaire pour l'ajout des libelles.
    /// </summary>
    /// <param name="param"></param>
    public static BusinessResult VerifierSaisieCompleteParamReleveBancaireCFONBInversionLib(ParamReleveBancaireCFONBInversionLib param)
    {
      BusinessResult result = new BusinessResult();

      // The line is incomplete when the establishment or the label is blank. ChoixLigne is not
      // checked.
      if (string.IsNullOrWhiteSpace(param.EtablissementInversion) ||
          string.IsNullOrWhiteSpace(param.LibelleContient))
      {
        result.AddError<ParamReleveBancaireCFONBInversionLib>(() => param, COBusinessErrorKinds.DonneeIntrouvable, @"ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancairesErrors.LigneIncomplete");
      }

      return result;
    }

    /// <summary>
    /// Verif de la saisie complè dans le formulaire pour l'ajout des libelles.
    /// </summary>
    /// <param name="param"></param>
    /// <param name="libelleStandard"></param>
    public static BusinessResult VerifierSaisieCompleteParamReleveBancaireCFONBAjoutLib(ParamReleveBancaireCFONBAjoutLib param, string libelleStandard)
    {
      BusinessResult result = new BusinessResult();

      // The standard label is passed in separately rather than read from the parameter, and all
      // three values must be non-blank.
      if (string.IsNullOrWhiteSpace(param.EtablissementAjout) ||
          string.IsNullOrWhiteSpace(libelleStandard) ||
          string.IsNullOrWhiteSpace(param.LibellePersonnalise))
      {
        result.AddError<ParamReleveBancaireCFONBAjoutLib>(() => param, COBusinessErrorKinds.DonneeIntrouvable, @"ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancairesErrors.LigneIncomplete");
      }

      return result;
    }

    /// <summary>
    /// The operation code must equal a Code in the list exactly, including case. The list must not
    /// be null.
    /// </summary>
    public static BusinessResult VerifierSaisieCodeParamReleveBancaireCFONBAjoutLib(ParamReleveBancaireCFONBAjoutLib param, string codeOperation, List<TypeOperation> listeOperation)
    {
      BusinessResult result = new BusinessResult();

      if (!listeOperation.Any(x => string.Equals(x.Code, codeOperation)))
      {
        result.AddError<ParamReleveBancaireCFONBAjoutLib>(() => param, COBusinessErrorKinds.DonneeIntrouvable, @"ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancairesErrors.CodeInexistant");
      }

      return result;
    }

    /// <summary>
    /// The operation code must equal a Code in the list exactly, including case. The list must not
    /// be null.
    /// </summary>
    public static BusinessResult VerifierSaisieCodeParamReleveBancaireCFONBExclusionLibComp(ParamReleveBancairelCFONBExclusionLibComp param, string codeOperation, List<TypeOperation> listeOperation)
    {
      BusinessResult result = new BusinessResult();

      if (!listeOperation.Any(x => string.Equals(x.Code, codeOperation)))
      {
        result.AddError<ParamReleveBancairelCFONBExclusionLibComp>(() => param, COBusinessErrorKinds.DonneeIntrouvable, @"ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancairesErrors.CodeInexistant");
      }

      return result;
    }

    /// <summary>
    /// Verif de la saisie complète dans le formulaire pour l'ajout des libelles.
    /// </summary>
    /// <param name="param"></param>
    public static BusinessResult VerifierSaisieCompleteParamReleveBancaireCFONBCorrespondanceLib(ParamReleveBancaireCFONBCorrespondanceLib param)
    {
      BusinessResult result = new BusinessResult();

      if (string.IsNullOrWhiteSpace(param.EtablissementCorrespondance) ||
          string.IsNullOrWhiteSpace(param.LibOrigineCorrespondance) ||
          string.IsNullOrWhiteSpace(param.LibRetenuCorrespondance))
      {
        result.AddError<ParamReleveBancaireCFONBCorrespondanceLib>(() => param, COBusinessErrorKinds.DonneeIntrouvable, @"ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancairesErrors.LigneIncomplete");
      }

      return result;
    }

    /// <summary>
    /// Verif de la saisie complète dans le formulaire pour l'ajout des libelles.
    /// </summary>
    /// <param name="param"></param>
    public static BusinessResult VerifierSaisieCompleteParamReleveBancairelCFONBExclusionLibComp(ParamReleveBancairelCFONBExclusionLibComp param)
    {
      BusinessResult result = new BusinessResult();

      // The operation code is not required here, only the establishment and the line code.
      if (string.IsNullOrWhiteSpace(param.EtablissementExclusion) || string.IsNullOrWhiteSpace(param.CodeLigneAExclure))
      {
        result.AddError<ParamReleveBancairelCFONBExclusionLibComp>(() => param, COBusinessErrorKinds.DonneeIntrouvable, @"ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamRelevesBancairesErrors.LigneIncomplete");
      }

      return result;
    }

    /// <summary>
    /// Donne le répertoire par défaut des fichiers en entrée
    /// </summary>
    /// <param name="typeFournisseur"></param>
    /// <returns></returns>
    public static string DonnerRepertoireEntreeDefaut(TypeFournisseurReleveBancaire typeFournisseur)
    {
      // This is the default folder for incoming files, built for the given provider.
      return DonnerRepertoireDefaut(@"Sauve\Banques\{0}\FichiersEntres", typeFournisseur);
    }

    /// <summary>
    /// Donne le répertoire par défaut des fichiers traités
    /// </summary>
    /// <param name="typeFournisseur"></param>
    /// <returns></returns>
    public static string DonnerRepertoireArchivageDefaut(TypeFournisseurReleveBancaire typeFournisseur)
    {
      // This is the default folder for processed files, built for the given provider.
      return DonnerRepertoireDefaut(@"Sauve\Banques\{0}\FichiersArchives", typeFournisseur);
    }

    /// <summary>
    /// Donne le répertoire par défaut des fichiers en erreur
    /// </summary>
    /// <param name="typeFournisseur"></param>
    /// <returns></returns>
    public static string DonnerRepertoireEnErreurDefaut(TypeFournisseurReleveBancaire typeFournisseur)
    {
      // This is the default folder for files that failed, built for the given provider.
      return DonnerRepertoireDefaut(@"Sauve\Banques\{0}\FichiersEnErreur", typeFournisseur);
    }

    /// <summary>
    /// Donne le répertoire par défaut
    /// </summary>
    /// <param name="repertoire"></param>
    /// <param name="typeFournisseur"></param>
    /// <returns></returns>
    private static string DonnerRepertoireDefaut(string repertoire, TypeFournisseurReleveBancaire typeFournisseur)
    {
      // The provider folder name is substituted into the {0} placeholder. For example, Sycomore
      // with the input pattern gives Sauve\Banques\Sycomore\FichiersEntres. The path is relative.
      switch (typeFournisseur)
      {
        case TypeFournisseurReleveBancaire.Sycomore:
          repertoire = String.Format(CultureInfo.InvariantCulture, repertoire, RepertoireSycomore);
          break;
        case TypeFournisseurReleveBancaire.SycomoreReleves:
          repertoire = String.Format(CultureInfo.InvariantCulture, repertoire, RepertoireSycomoreReleves);
          break;
        case TypeFournisseurReleveBancaire.JeDeclare:
          repertoire = String.Format(CultureInfo.InvariantCulture, repertoire, RepertoireJeDeclare);
          break;
        case TypeFournisseurReleveBancaire.Plateforme:
          repertoire = String.Format(CultureInfo.InvariantCulture, repertoire, RepertoirePlateforme);
          break;
        // Any provider value not listed here falls back to the local folder name.
        case TypeFournisseurReleveBancaire.LocalRepertoire:
        default:
          repertoire = String.Format(CultureInfo.InvariantCulture, repertoire, RepertoireLocal);
          break;
      }

      return repertoire;
    }

    /// <summary>
    /// Verifie la saisie de la liste des paramFournisseurs
    /// </summary>
    /// <param name="param"></param>
    public static BusinessResult VerifierSaisieParamFournisseurValide(ParamFournisseurReleveBancaire param)
    {
      BusinessResult result = new BusinessResult();

      if (!EstSaisieParamFournisseurValide(param))
      {
        // Only the two Sycomore types get their own message. Every other type, including the local
        // folder and the platform, gets the JeDeclare message.
        if (param.TypeFournisseur == TypeFournisseurReleveBancaire.SycomoreReleves)
        {
          result.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamFournisseurReleveBancaireForm.SaisieNonValideSycomoreReleves"));
        }
        else if (param.TypeFournisseur == TypeFournisseurReleveBancaire.Sycomore)
        {
          result.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamFournisseurReleveBancaireForm.SaisieNonValideSycomore"));
        }
        else
        {
          result.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.SaisieParamFournisseurReleveBancaireForm.SaisieNonValideJeDeclare"));
        }
      }

      return result;
    }

    /// <summary>
    /// Donne si le provider de relevé bancaire saisi est valide ou non
    /// </summary>
    /// <param name="param"></param>
    /// <returns></returns>
    public static bool EstSaisieParamFournisseurValide(ParamFournisseurReleveBancaire param)
    {
      bool estSaisieValide = true;

      // The three folder checks stop at the first empty value. Login checks run only when all
      // three folders are filled.
      if (string.IsNullOrWhiteSpace(param.RepertoireATraiter))
      {
        estSaisieValide = false;
      }

      if (estSaisieValide && string.IsNullOrWhiteSpace(param.RepertoireArchivage))
      {
        estSaisieValide = false;
      }

      if (estSaisieValide && string.IsNullOrWhiteSpace(param.RepertoireEnErreur))
      {
        estSaisieValide = false;
      }

      if (estSaisieValide)
      {
        estSaisieValide = EstSaisieParamFournisseurValide(param.TypeFournisseur, param.ListeLogin);
      }

      return estSaisieValide;
    }

    /// <summary>
    /// Donne si le provider de relevé bancaire saisi est valide ou non
    /// </summary>
    /// <param name="typeFournisseurReleveBancaire"></param>
    /// <param name="listeLogin"></param>
    /// <returns></returns>
    private static bool EstSaisieParamFournisseurValide(TypeFournisseurReleveBancaire typeFournisseurReleveBancaire, List<ParamReleveBancaireFrsLogin> listeLogin)
    {
      bool estSaisieValide = true;

      // A null or empty login list counts as valid. Otherwise every login must pass.
      if (EnumerableHelper.IsNotNullOrEmpty(listeLogin))
      {
        foreach (var login in listeLogin)
        {
          estSaisieValide = estSaisieValide && EstSaisieParamFournisseurValide(typeFournisseurReleveBancaire, login);
        }
      }

      return estSaisieValide;
    }

    /// <summary>
    /// Donne si le provider de relevé bancaire saisi est valide ou non
    /// </summary>
    /// <param name="typeFournisseurReleveBancaire"></param>
    /// <param name="login"></param>
    /// <returns></returns>
    private static bool EstSaisieParamFournisseurValide(TypeFournisseurReleveBancaire typeFournisseurReleveBancaire, ParamReleveBancaireFrsLogin login)
    {
      bool estSaisieValide = true;

      // The local folder and platform providers need no credentials, so their logins always pass.
      if (!Object.Equals(typeFournisseurReleveBancaire, TypeFournisseurReleveBancaire.LocalRepertoire) && !Object.Equals(typeFournisseurReleveBancaire, TypeFournisseurReleveBancaire.Plateforme))
      {
        if (string.IsNullOrWhiteSpace(login.Login))
        {
          estSaisieValide = false;
        }

        if (estSaisieValide && string.IsNullOrWhiteSpace(login.Password))
        {
          estSaisieValide = false;
        }

        // Both Sycomore types also need a subscription number and a last integration date.
        if (estSaisieValide && Object.Equals(typeFournisseurReleveBancaire, TypeFournisseurReleveBancaire.SycomoreReleves))
        {
          if (string.IsNullOrWhiteSpace(login.NoAbonnement) || !login.DateDerniereIntegration.HasValue)
          {
            estSaisieValide = false;
          }
        }

        if (estSaisieValide && Object.Equals(typeFournisseurReleveBancaire, TypeFournisseurReleveBancaire.Sycomore))
        {
          if (string.IsNullOrWhiteSpace(login.NoAbonnement) || !login.DateDerniereIntegration.HasValue)
          {
            estSaisieValide = false;
          }
        }

        // JeDeclare needs a last integration date but no subscription number.
        if (estSaisieValide && Object.Equals(typeFournisseurReleveBancaire, TypeFournisseurReleveBancaire.JeDeclare))
        {
          if (!login.DateDerniereIntegration.HasValue)
          {
            estSaisieValide = false;
          }
        }
      }

      return estSaisieValide;
    }

    /// <summary>
    /// vérification des paramètres répertoires des fournisseurs de relevé bancaire
    /// </summary>
    /// <param name="param"></param>
    public static BusinessResult ControlerParamRepertoire(ParamFournisseurReleveBancaire param)
    {
      BusinessResult result = new BusinessResult();

      // All three folders are required. The later checks run only when this one succeeds.
      if (string.IsNullOrWhiteSpace(param.RepertoireATraiter) || string.IsNullOrWhiteSpace(param.RepertoireArchivage) || string.IsNullOrWhiteSpace(param.RepertoireEnErreur))
      {
        result.AddError(BusinessErrorKindsCompta.Common.DonneeObligatoire, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ImportReleveBancaireTampon.RepertoireObligatoire"));
      }

      if (result.IsSuccess)
      {
        // The folders are compared by exact, case-sensitive string equality, so paths that differ
        // only in case or form are treated as different.
        if (string.Equals(param.RepertoireATraiter, param.RepertoireArchivage) ||
            string.Equals(param.RepertoireATraiter, param.RepertoireEnErreur) ||
            string.Equals(param.RepertoireEnErreur, param.RepertoireArchivage))
        {
          result.AddError(BusinessErrorKindsCompta.Common.DonneeIncorrecte, ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancairesTampon.ImportReleveBancaireTampon.RepertoiresIdentiques"));
        }
      }

      // Missing folders are created only after the earlier checks pass. Any creation error is
      // merged into the result, and the remaining folders are still attempted.
      if (result.IsSuccess)
      {
        if (!Directory.Exists(param.RepertoireATraiter))
        {
          result.Merge(DirectoryHelper.CreateDirectory(param.RepertoireATraiter));
        }
        if (!Directory.Exists(param.RepertoireArchivage))
        {
          result.Merge(DirectoryHelper.CreateDirectory(param.RepertoireArchivage));
        }
        if (!Directory.Exists(param.RepertoireEnErreur))
        {
          result.Merge(DirectoryHelper.CreateDirectory(param.RepertoireEnErreur));
        }
      }

      return result;
    }

    /// <summary>
    /// Donne si l'url du serveur doit être l'url de test de cedricom
    /// </summary>
    /// <param name="typeFournisseurReleveBancaire"></param>
    /// <returns></returns>
    public static bool DonnerEstUrlServeurTestCedricom(TypeFournisseurReleveBancaire typeFournisseurReleveBancaire)
    {
      // The test server is selected only for the Sycomore types, and only when the exact
      // command-line argument is present, compared ignoring case.
      if (typeFournisseurReleveBancaire == TypeFournisseurReleveBancaire.Sycomore || typeFournisseurReleveBancaire == TypeFournisseurReleveBancaire.SycomoreReleves)
      {
        foreach (var arg in Environment.GetCommandLineArgs())
        {
          if (string.Equals(arg, ParametrageAutomatiqueReleveBancaireRules.ArgumentServeurTestCedricom, StringComparison.OrdinalIgnoreCase))
          {
            return true;
          }
        }
      }
      return false;
    }

    public static ProvenanceReleveBancaire DonnerProvenanceRelevebancaire(TypeFournisseurReleveBancaire typeFournisseur)
    {
      ProvenanceReleveBancaire provenanceReleveBancaire;
      // This maps each provider type to its statement origin. The local folder type and any
      // unlisted value map to AucuneProvenance.
      switch (typeFournisseur)
      {
        case TypeFournisseurReleveBancaire.Sycomore:
          provenanceReleveBancaire = ProvenanceReleveBancaire.SycomoreSpi;
          break;
        case TypeFournisseurReleveBancaire.SycomoreReleves:
          provenanceReleveBancaire = ProvenanceReleveBancaire.SycomoreReleves;
          break;
        case TypeFournisseurReleveBancaire.JeDeclare:
          provenanceReleveBancaire = ProvenanceReleveBancaire.JeDeclare;
          break;
        case TypeFournisseurReleveBancaire.Plateforme:
          provenanceReleveBancaire = ProvenanceReleveBancaire.Plateforme;
          break;
        case TypeFournisseurReleveBancaire.LocalRepertoire:
        default:
          provenanceReleveBancaire = ProvenanceReleveBancaire.AucuneProvenance;
          break;
      }

      return provenanceReleveBancaire;
    }
  }
}
