/*
 * Selects the advanced-criteria control for an edition form type through a switch that creates a
 * new control on each call. Callers get null for TVA and an EnumException for any form type the
 * switch does not list.
 */
namespace Lanlavik.Compta.ComptaGenerale.Editions.UIControls
{
  using System.Globalization;
  using Lanlavik.Exceptions;
  using Lanlavik.Compta.ComptaGenerale.Editions.Enumerations;

  internal static class CriteresAvanceUIControlFactory
  {
    internal static CriteresAvancesUIControlBase GetTypeEditionUIControl(TypeForme typeForme)
    {
      CriteresAvancesUIControlBase control = null;
      // Marks form types that deliberately have no advanced-criteria control, so the null result
      // is returned instead of thrown.
      bool exception = false;

      switch (typeForme)
      {
        case TypeForme.BalanceAnalytique:
          control = new Analytiques.Balance.SaisieCriteresAvancesEditionBalanceAnalytiqueUIControl();
          break;
        case TypeForme.CompteExploitationAnalytique:
          control = new Analytiques.CompteExploitation.SaisieCriteresAvancesEditionCompteExploitationAnalytiqueUIControl();
          break;
        case TypeForme.GrandLivreAnalytique:
          control = new Analytiques.SaisieCriteresAvancesEditionGrandLivreAnalytiqueUIControl();
          break;
        case TypeForme.Balance:
          control = new Balances.CriteresAvancesEditionBalanceUIControl();
          break;
        case TypeForme.GrandLivre:
          control = new GrandLivres.CriteresAvancesEditionGrandLivreUIControl();
          break;
        case TypeForme.Journal:
          control = new Journaux.CriteresAvancesEditionJournalUIControl();
          break;
        case TypeForme.SuiviDesTiers:
          control = new SuiviDesTiers.CriteresAvancesEditionSuiviDesTiersUIControl();
          break;
        case TypeForme.EtatsFinanciers:
          control = new EtatsFinanciers.CriteresAvancesEditionEtatFinancierUIControl();
          break;
        // TVA leaves control null but sets the flag, so for TypeForme.TVA the method returns null;
        // for TypeForme.Balance it returns a new CriteresAvancesEditionBalanceUIControl.
        case TypeForme.TVA:
          exception = true;
          break;
      }

      // Only a form type that reaches no case ends up here with control null and the flag false;
      // the message names that type.
      if (control == null && !exception)
      {
        throw new EnumException(
          string.Format(
            CultureInfo.CurrentUICulture, 
            "Aucune entité héritant de CriteresAvancesUIControlBase n'a été trouvée pour le type d'édition '{0}'.",
            typeForme.ToString()));
      }

      return control;
    }
  }
}
