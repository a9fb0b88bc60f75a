#region Usings
using System;
using System.Collections.Generic;
using System.Globalization;

using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.ComptaGenerale.Periodes.PeriodesTravail;
using Lanlavik.Compta.ComptaGenerale.Transverses.Vues;
using Lanlavik.Data;
#endregion

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.UIRules
{
  /// <summary>
  /// Classe transverse des règles métier relatives a <see cref="FiltreBalanceAnaUI"/>.
  /// </summary>
  public static class FiltreBalanceAnaUIRules
  {
    #region Zones écran

    /// <summary>
    /// Zone Ecran Type Ecriture
    /// </summary>
    public static readonly string ZoneSvgTypEcr = "09TYPECR";

    /// <summary>
    /// Zone Ecran Type de solde
    /// </summary>
    public static readonly string ZoneSvgTypSolde = "10TYPSOLD";

    /// <summary>
    /// Zone Ecran Type d'affectation
    /// </summary>
    public static readonly string ZoneSvgTypeAff = "11TYPAFF";

    /// <summary>
    /// Zone Ecran Type d'activité
    /// </summary>
    public static readonly string ZoneSvgTypeAct = "12TYPACT";

    /// <summary>
    /// Zone Ecran Ecritures analytiques incluses
    /// </summary>
    public static readonly string ZoneSvgEcrAna = "13ECRANA";

    /// <summary>
    /// Zone Ecran Situation Harmo
    /// </summary>
    private const string ZoneSvgSitHarmo = "01SITHARMO";

    /// <summary>
    /// Zone Ecran Activité
    /// </summary>
    private const string ZoneSvgActivite = "02CODACT";

    /// <summary>
    /// Zone Ecran Quantité 1
    /// </summary>
    private const string ZoneSvgQte1Ana = "03QTE1ANA";

    /// <summary>
    /// Zone Ecran Quantité 2
    /// </summary>
    private const string ZoneSvgQte2Ana = "04QTE2ANA";

    /// <summary>
    /// Zone Ecran Activités non affectées
    /// </summary>
    private const string ZoneSvgEstNonAffecte = "05NONAFF";

    /// <summary>
    /// Zone Ecran Regroupement par activités
    /// </summary>
    private const string ZoneSvgEstRegroupe = "06REGROUPACT";

    /// <summary>
    /// Zone Ecran Compte début
    /// </summary>
    private const string ZoneSvgCptDeb = "07CPTDEB";

    /// <summary>
    /// Zone Ecran Compte Fin
    /// </summary>
    private const string ZoneSvgCptFin = "08CPTFIN";

    #endregion // Zones écran

    /// <summary>
    /// Méthode permettant de valider le filtre.
    /// </summary>
    public static BusinessResult ValiderFiltre(FiltreBalanceAnaUI filtre)
    {
      BusinessResult businessResult = new BusinessResult();
      // A missing filter reports a missing start date; the lambda is only an expression naming the
      // field.
      if (filtre == null
        || filtre.FiltreBalanceAna == null)
      {
        businessResult.AddError(
            () => filtre.FiltreBalanceAna.DateDebut,
            BusinessErrorKindsCompta.Common.DonneeObligatoire,
            BusinessErrorResCompta.Analytique.UIControl.FiltreBalanceAnaUIControl.DateDebutObligatoire);
      }
      else
      {
        DateTime dateDebut = filtre.FiltreBalanceAna.DateDebut;
        DateTime dateFin = filtre.FiltreBalanceAna.DateFin;

        // Only the date part is compared, so a start later in the same day as the end is accepted.
        if (dateDebut.ComparesDates(dateFin, DateComparisonType.DateOnly) == 1)
        {
          businessResult.AddError(
                () => filtre.FiltreBalanceAna.DateDebut,
                BusinessErrorKindsCompta.Common.DateDebutSuperieureDateFin,
                BusinessErrorResCompta.Common.DateDebutSuperieureDateFin);
        }

        if (filtre.FiltreBalanceAna.CompteDebut == null)
        {
          businessResult.AddError(
              () => filtre.FiltreBalanceAna.CompteDebut,
              BusinessErrorKindsCompta.Common.DonneeObligatoire,
              BusinessErrorResCompta.Analytique.UIControl.FiltreBalanceAnaUIControl.CompteDebutObligatoire);
        }

        if (filtre.FiltreBalanceAna.CompteFin == null)
        {
          businessResult.AddError(
              () => filtre.FiltreBalanceAna.CompteFin,
              BusinessErrorKindsCompta.Common.DonneeObligatoire,
              BusinessErrorResCompta.Analytique.UIControl.FiltreBalanceAnaUIControl.CompteFinObligatoire);
        }

        // This range check also runs when one of the bounds is null, so a missing account can
        // raise this error as well as the missing-account error.
        if (!CompteRules.EstCompteDebutInfCompteFin(
            filtre.FiltreBalanceAna.CompteDebut,
            filtre.FiltreBalanceAna.CompteFin))
        {
          businessResult.AddError(
              () => filtre.FiltreBalanceAna.CompteDebut,
              BusinessErrorKindsCompta.Common.DonneeIncorrecte,
              BusinessErrorResCompta.Analytique.UIControl.FiltreBalanceAnaUIControl.CompteFinSuperieurCompteDebut);
        }
      }

      return businessResult;
    }

    /// <summary>
    /// Méthode permettant d'initialiser le filtre balance analytique avec des valeurs par défaut.
    /// </summary>
    public static FiltreBalanceAnaUI InitialiserFiltreParDefaut(Guid dossierId, List<IntervalleDetail> listeIntervalleDetail, DateTime dateDebut, DateTime dateFin, Guid? idPeriodeSituationHarmonisation, Guid? idPeriodeSituation)
    {
      FiltreBalanceAnaUI filtre = new FiltreBalanceAnaUI
      {
        FiltreBalanceAna = new FiltreBalanceAna
        {
          DossierId = dossierId,
          Activite = new CodeActivite(),
          SituationHarmoId = idPeriodeSituationHarmonisation,
          SituationId = idPeriodeSituation
        }
      };

      // "*" is the activity mask for all activities, which ObtenirLibelleEnteteFiltresFermes turns
      // into the "all activities" label.
      filtre.FiltreBalanceAna.Activite.Code = "*";
      filtre.FiltreBalanceAna.EstActiviteNonAffecte = true;
      filtre.EstRegroupementParActivite = false;

      string cptDebut = null;
      string cptFin = null;

      if (listeIntervalleDetail != null)
      {
        IntervalleRules.ObtenirCptDebutCptFinListeInterv(listeIntervalleDetail, out cptDebut, out cptFin);
        filtre.FiltreBalanceAna.CompteDebut = cptDebut;
        filtre.FiltreBalanceAna.CompteFin = cptFin;
      }
      else
      {
        // Without interval details, a fixed default account range is used.
        filtre.FiltreBalanceAna.CompteDebut = "1000000000";
        filtre.FiltreBalanceAna.CompteFin = "7999999999";
      }

      filtre.FiltreBalanceAna.DateDebut = dateDebut;
      filtre.FiltreBalanceAna.DateFin = dateFin;

      return filtre;
    }

    /// <summary>
    /// Méthode permettant de construire le dictionnaire pour sauvegarde du filtre dans le module.
    /// </summary>
    /// <param name="filtreBalanceAnaUI">Filtre.</param>
    /// <param name="estEcrAnaInclues">True pour inclure les écritures analytiques dans le calcul.</param>
    /// <param name="typeEcriture">TypeEcriture.</param>
    /// <param name="typeSolde">TypeSolde.</param>
    /// <param name="typeAffectation">Type d'affectation.</param>
    /// <param name="typeActivite">Type d'activité.</param>
    /// <returns>Le dico de données de filtre.</returns>
    public static Dictionary<string, string> ConstruireDonneesFiltreVueModule(FiltreBalanceAnaUI filtreBalanceAnaUI, bool estEcrAnaInclues, ModeFiscalGestion typeEcriture, TypeSolde typeSolde, TypeAffectation typeAffectation, TypeActivite typeActivite)
    {
      Dictionary<string, string> dico = new Dictionary<string, string>();

      // The harmonisation situation is saved only when it has a value, and the activity only when
      // it is not null; every other zone is always written.
      if (filtreBalanceAnaUI.FiltreBalanceAna.SituationHarmoId.HasValue)
      {
        dico.Add(ZoneSvgSitHarmo, VueHelper.Serialiser<Guid?>(filtreBalanceAnaUI.FiltreBalanceAna.SituationHarmoId));
      }

      if (filtreBalanceAnaUI.FiltreBalanceAna.Activite != null)
      {
        dico.Add(ZoneSvgActivite, VueHelper.Serialiser<string>(filtreBalanceAnaUI.FiltreBalanceAna.Activite.Code));
      }

      dico.Add(ZoneSvgQte1Ana, VueHelper.Serialiser<string>(filtreBalanceAnaUI.Quantite1));
      dico.Add(ZoneSvgQte2Ana, VueHelper.Serialiser<string>(filtreBalanceAnaUI.Quantite2));
      dico.Add(ZoneSvgEstNonAffecte, VueHelper.Serialiser<bool>(filtreBalanceAnaUI.FiltreBalanceAna.EstActiviteNonAffecte));
      dico.Add(ZoneSvgEstRegroupe, VueHelper.Serialiser<bool>(filtreBalanceAnaUI.EstRegroupementParActivite));
      dico.Add(ZoneSvgCptDeb, VueHelper.Serialiser<string>(filtreBalanceAnaUI.FiltreBalanceAna.CompteDebut));
      dico.Add(ZoneSvgCptFin, VueHelper.Serialiser<string>(filtreBalanceAnaUI.FiltreBalanceAna.CompteFin));
      // Enum values are stored as their numeric value, so renumbering these enums changes how
      // saved filters are read back.
      dico.Add(ZoneSvgTypEcr, VueHelper.Serialiser<int>(EnumHelper.GetNumericValue(typeEcriture)));
      dico.Add(ZoneSvgTypSolde, VueHelper.Serialiser<int>(EnumHelper.GetNumericValue(typeSolde)));
      dico.Add(ZoneSvgTypeAff, VueHelper.Serialiser<int>(EnumHelper.GetNumericValue(typeAffectation)));
      dico.Add(ZoneSvgTypeAct, VueHelper.Serialiser<int>(EnumHelper.GetNumericValue(typeActivite)));
      dico.Add(ZoneSvgEcrAna, VueHelper.Serialiser<bool>(estEcrAnaInclues));

      return dico;
    }

    /// <summary>
    /// Méthode permettant de charger le filtre à partir du dictionnaire de données fourni par le module hôte.
    /// </summary>
    /// <param name="dicoDonneesVue">Dictionnaire des données.</param>
    /// <param name="filtreBalanceAnaUI">Filtre.</param>
    /// <param name="longueurNoCompteDossier">Longueur du numéro de compte.</param>
    public static void InitialiserFiltreDepuisVue(Dictionary<string, string> dicoDonneesVue, FiltreBalanceAnaUI filtreBalanceAnaUI, short longueurNoCompteDossier)
    {
      // The current value, or Guid.Empty when it is null, is used as the fallback when the
      // dictionary has no saved entry for this zone.
      filtreBalanceAnaUI.FiltreBalanceAna.SituationHarmoId = VueHelper.ValeurFiltre(ZoneSvgSitHarmo, dicoDonneesVue, filtreBalanceAnaUI.FiltreBalanceAna.SituationHarmoId ?? Guid.Empty);

      if (filtreBalanceAnaUI.FiltreBalanceAna.Activite == null)
      {
        filtreBalanceAnaUI.FiltreBalanceAna.Activite = new CodeActivite();
      }

      // Activite is never null by this point, so the fallback is always the current code.
      filtreBalanceAnaUI.FiltreBalanceAna.Activite.Code = VueHelper.ValeurFiltre(ZoneSvgActivite, dicoDonneesVue, filtreBalanceAnaUI.FiltreBalanceAna.Activite != null ? filtreBalanceAnaUI.FiltreBalanceAna.Activite.Code : string.Empty);
      filtreBalanceAnaUI.Quantite1 = VueHelper.ValeurFiltre(ZoneSvgQte1Ana, dicoDonneesVue, filtreBalanceAnaUI.Quantite1);
      filtreBalanceAnaUI.Quantite2 = VueHelper.ValeurFiltre(ZoneSvgQte2Ana, dicoDonneesVue, filtreBalanceAnaUI.Quantite2);
      filtreBalanceAnaUI.FiltreBalanceAna.EstActiviteNonAffecte = VueHelper.ValeurFiltre(ZoneSvgEstNonAffecte, dicoDonneesVue, filtreBalanceAnaUI.FiltreBalanceAna.EstActiviteNonAffecte);
      filtreBalanceAnaUI.EstRegroupementParActivite = VueHelper.ValeurFiltre(ZoneSvgEstRegroupe, dicoDonneesVue, filtreBalanceAnaUI.EstRegroupementParActivite);
      // Saved account bounds are adjusted to the file's account number length, so filters saved
      // under another length still match.
      filtreBalanceAnaUI.FiltreBalanceAna.CompteDebut = CompteRules.MettreAJourLongueurCompte(VueHelper.ValeurFiltre(ZoneSvgCptDeb, dicoDonneesVue, filtreBalanceAnaUI.FiltreBalanceAna.CompteDebut), longueurNoCompteDossier);
      filtreBalanceAnaUI.FiltreBalanceAna.CompteFin = CompteRules.MettreAJourLongueurCompte(VueHelper.ValeurFiltre(ZoneSvgCptFin, dicoDonneesVue, filtreBalanceAnaUI.FiltreBalanceAna.CompteFin), longueurNoCompteDossier);
    }

    /// <summary>
    /// Méthode permettant de retourner le libelle à afficher en entete des filtres fermés.
    /// </summary>
    /// <param name="filtreBalanceAnaUIView">Filtre.</param>
    /// <returns>Le libelle.</returns>
    public static string ObtenirLibelleEnteteFiltresFermes(FiltreBalanceAnaUI filtreBalanceAnaUIView)
    {
      string libelleFiltreActivite = null;
      if (filtreBalanceAnaUIView.FiltreBalanceAna.Activite != null)
      {
        string codeActivite = CodeActiviteRules.AssemblerCodeActivite(filtreBalanceAnaUIView.FiltreBalanceAna.Activite);
        if (!string.IsNullOrEmpty(codeActivite))
        {
          if (CodeActiviteRules.EstCodeMasque(filtreBalanceAnaUIView.FiltreBalanceAna.Activite))
          {
            // A mask equal to "*" means all activities; any other mask is shown as a list of
            // activities followed by the code.
            if (string.Compare(codeActivite, "*", StringComparison.OrdinalIgnoreCase) == 0)
            {
              libelleFiltreActivite = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Analytiques.UIControl.FiltreBalanceAnaUIControl.LibelleToutesActivites", CultureInfo.CurrentUICulture);
            }
            else
            {
              libelleFiltreActivite = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Analytiques.UIControl.FiltreBalanceAnaUIControl.LibelleListeActivites", CultureInfo.CurrentUICulture);
              libelleFiltreActivite = libelleFiltreActivite + " " + codeActivite;
            }
          }
          else
          {
            libelleFiltreActivite = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Analytiques.UIControl.FiltreBalanceAnaUIControl.LibelleActiviteSeule", CultureInfo.CurrentUICulture);
            libelleFiltreActivite = libelleFiltreActivite + " " + codeActivite;
          }
        }
        else
        {
          // With an empty activity code, the label mentions unassigned activities only when that
          // option is set; otherwise it stays null in the header.
          if (filtreBalanceAnaUIView.FiltreBalanceAna.EstActiviteNonAffecte)
          {
            libelleFiltreActivite = ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Analytiques.UIControl.FiltreBalanceAnaUIControl.LibelleUniquementNonAffecte", CultureInfo.CurrentUICulture);
          }
        }
      }

      // The header format receives the start date, the end date and the activity label, which may
      // be null, in that order.
      return string.Format(
            CultureInfo.CurrentUICulture,
            ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.ComptaGenerale.Analytiques.UIControl.FiltreBalanceAnaUIControl.LibelleEnteteFiltresFermes", CultureInfo.CurrentUICulture),
            filtreBalanceAnaUIView.FiltreBalanceAna.DateDebut.ToShortDateString(),
            filtreBalanceAnaUIView.FiltreBalanceAna.DateFin.ToShortDateString(),
            libelleFiltreActivite);
    }

    /// <summary>
    /// Méthode permettant de savoir si la période est différente de la période située directement avant
    /// ou avant avec NAN.
    /// Dans ce cas, on retourne la date de début et la date de fin associées à la période.
    /// </summary>
    /// <param name="periodeP">Période à tester.</param>
    /// <param name="periodeAssocieePeriodeTravailP">Periode associée à periodeP, si periodeP a une période associée à elle-même.</param>
    /// <param name="exercicePeriodeAssociee">Exercice de la période associée à la période.</param>
    /// <param name="dateDebut">Date de début.</param>
    /// <param name="dateFin">Date de fin.</param>
    /// <param name="idPeriodeSituationHarmonisation">Id définissant la Situation Harmonisation, si la Période n'est pas de type harmonisation.</param>
    /// <param name="idPeriodeSituation">Id définissant la Situation, si la Période n'est pas une Situation.</param>
    /// <returns>True si la période est différente de la période située directement avant ou avant avec NAN.</returns>
    public static bool ExistentDatesSurPeriodeP(PeriodeTravail periodeP, Periode periodeAssocieePeriodeTravailP, Exercice exercicePeriodeAssociee, ref DateTime dateDebut, ref DateTime dateFin, ref Guid? idPeriodeSituationHarmonisation, ref Guid? idPeriodeSituation)
    {
      // The harmonisation id is always reset, but idPeriodeSituation keeps its incoming value
      // unless a situation that is not a harmonisation sets it.
      idPeriodeSituationHarmonisation = null;
      // A working period with no PeriodeId is a free date range and is used only when both bounds
      // are set.
      if (GuidHelper.IsNullOrEmpty(periodeP.PeriodeId))
      {
        if (periodeP.DateDebut.HasValue
          && periodeP.DateFin.HasValue)
        {
          dateDebut = periodeP.DateDebut.Value;
          dateFin = periodeP.DateFin.Value;
          return true;
        }
      }
      else
      {
        if (periodeAssocieePeriodeTravailP != null
              && periodeAssocieePeriodeTravailP.EstSituation)
        {
          // An associated situation period starts at the exercise start; a harmonisation ends at
          // the exercise end, and any other situation ends at its own end date.
          dateDebut = exercicePeriodeAssociee.DtDeb;
          if (periodeAssocieePeriodeTravailP.EstHarmonisation)
          {
            idPeriodeSituationHarmonisation = periodeAssocieePeriodeTravailP.Id;
            dateFin = exercicePeriodeAssociee.DtFin;
          }
          else
          {
            idPeriodeSituation = periodeAssocieePeriodeTravailP.Id;
            dateFin = periodeAssocieePeriodeTravailP.DtFin;
          }

          return true;
        }
      }

      return false;
    }
  }
}
