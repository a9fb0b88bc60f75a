/*
 * Selects the criteria control for an edition from both its form type and its report state
 * (TypeEtat), creating a new control on each call. Each form case accepts only the states listed
 * for it. A mismatched state yields null, and only a form type that the switch does not list
 * raises an EnumException. The message names the form type, not the state.
 */
namespace Lanlavik.Compta.ComptaGenerale.Editions.UIControls
{
  using System.Globalization;
  using Lanlavik.Exceptions;
  using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;

  internal static class CriteresUIControlFactory
  {
    internal static CriteresUIControlBase GetTypeEditionUIControl(TypeForme typeForme, TypeEtat typeEtat)
    {
      CriteresUIControlBase control = null;
      // Set when the form type is known but the state does not belong to it, so the caller
      // receives null rather than an exception.
      bool exception = false;

      switch (typeForme)
      {
        // Each form case follows the same pattern: a matching state builds the control, and any
        // other state sets the flag. For example, BalanceAnalytique with TypeEtat.Balance returns
        // null.
        case TypeForme.BalanceAnalytique:

          if (typeEtat == TypeEtat.BalanceAnalytique)
            control = new Analytiques.Balance.SaisieCriteresEditionBalanceAnalytiqueUIControl();
          else
            exception = true;

          break;
        case TypeForme.CompteExploitationAnalytique:

          if (typeEtat == TypeEtat.RapportCompteExploitationAnalytique)
            control = new Analytiques.CompteExploitation.SaisieCriteresEditionCompteExploitationAnalytiqueUIControl();
          else
            exception = true;

          break;
        case TypeForme.GrandLivreAnalytique:

          if (typeEtat == TypeEtat.GrandLivreAnalytique)
            control = new Analytiques.SaisieCriteresEditionGrandLivreAnalytiqueUIControl();
          else
            exception = true;

          break;
        case TypeForme.TVA:

          if (typeEtat == TypeEtat.TVAJournal)
            control = new TVAs.CriteresTVAJournalUIControl();
          else
            exception = true;

          break;
        case TypeForme.Balance:

          if (typeEtat == TypeEtat.Balance)
            control = new Balances.CriteresEditionBalanceUIControl();
          else
            exception = true;

          break;
        case TypeForme.GrandLivre:

          if (typeEtat == TypeEtat.GrandLivre)
            control = new GrandLivres.CriteresEditionGrandLivreUIControl();
          else
            exception = true;

          break;
        case TypeForme.Journal:

          if (typeEtat == TypeEtat.Journal)
            control = new Journaux.CriteresEditionJournalUIControl();
          else
            exception = true;

          break;
        case TypeForme.SuiviDesTiers:

          // Both the detailed and the summary follow-up states share one control, so either value
          // gives a CriteresEditionSuiviDesTiersUIControl.
          if (typeEtat == TypeEtat.SuiviDesTiersDetaillee || typeEtat == TypeEtat.SuiviDesTiersSynthetique)
            control = new SuiviDesTiers.CriteresEditionSuiviDesTiersUIControl();
          else
            exception = true;

          break;
        case TypeForme.EtatsFinanciers:

          // Five financial-statement states (official and custom balance sheet and result, plus
          // CdrCalculOfficiel) map to the same control; any other state falls to default and
          // yields null.
          switch (typeEtat)
          {
            case TypeEtat.BilanCalculOfficiel:
            case TypeEtat.BilanCalculPersonnalise:
            case TypeEtat.ResultatCalculOfficiel:
            case TypeEtat.ResultatCalculPersonnalise:
            case TypeEtat.CdrCalculOfficiel:
              control = new EtatsFinanciers.CriteresEditionEtatFinancierUIControl();
              break;

            default:
              exception = true;
              break;
          }
          break;
      }

      // Reached only for a form type absent from the switch, because every listed case either
      // assigns control or sets the flag.
      if (control == null && !exception)
      {
        throw new EnumException(
          string.Format(
            CultureInfo.CurrentUICulture,
            "Aucune entité héritant de CriteresUIControlBase n'a été trouvée pour le type d'édition '{0}'.",
            typeForme.ToString()));
      }

      return control;
    }
  }
}
