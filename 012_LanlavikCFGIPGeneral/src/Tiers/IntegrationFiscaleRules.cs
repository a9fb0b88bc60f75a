/*
 * Computes and checks a group's holding in a tax integration as direct plus indirect holding, and
 * compares a stored integration with the one being edited.
 */
namespace Lanlavik.CFGIP.General.Tiers
{
  using Lanlavik.CFGIP.Common;
  using Lanlavik.Data;

  public static class IntegrationFiscaleRules
  {
    public static decimal? CalculerDetentionGroupe(IntegrationFiscale integration)
    {
      // If either share is missing there is no group total: 60 and 25 give 85, while 60 and null
      // give null.
      if (!integration.DetentionDirecte.HasValue || !integration.DetentionIndirecte.HasValue)
      {
        return null;
      }

      return integration.DetentionDirecte.Value + integration.DetentionIndirecte.Value;
    }

    public static BusinessResult VerifierDetentionGroupe(decimal? detentionDirecte, decimal? detentionIndirecte)
    {
      var result = new BusinessResult();
      // The lifted sum is null when either share is null, and in that case no error is added.
      decimal? detentionGroupe = detentionDirecte + detentionIndirecte;

      if (detentionGroupe != null)
      {
        // The allowed range is 0 to 100 inclusive: 70 plus 40 gives 110 and fails, while 60 plus
        // 40 passes.
        if (detentionGroupe < 0)
        {
          result.AddError(BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Tiers.IntegrationFiscaleView.ErreurSommePourcentageNegative");
        }
        else if (detentionGroupe > 100)
        {
          result.AddError(BusinessErrorKindsCFGIP.ErreurValidation, "CFGIP.General.Tiers.IntegrationFiscaleView.ErreurSommePourcentageSuperieure100");
        }
      }

      return result;
    }

    public static bool CompareIntegrationFIscale(IntegrationFiscale integrationFiscaleEnBase, IntegrationFiscale integrationFiscaleEnCours)
    {
      // Two null integrations also compare as different.
      if (integrationFiscaleEnBase == null || integrationFiscaleEnCours == null)
      {
        return false;
      }

      // Dates are compared by day only.
      if (integrationFiscaleEnBase.PerimetreIntegrationFiscale == integrationFiscaleEnCours.PerimetreIntegrationFiscale &&
        integrationFiscaleEnBase.DetentionDirecte == integrationFiscaleEnCours.DetentionDirecte &&
        integrationFiscaleEnBase.DetentionIndirecte == integrationFiscaleEnCours.DetentionIndirecte &&
        integrationFiscaleEnBase.DateEntree.IsEqualTo(integrationFiscaleEnCours.DateEntree, DateComparisonType.DateOnly) &&
        integrationFiscaleEnBase.DateSortie.IsEqualTo(integrationFiscaleEnCours.DateSortie, DateComparisonType.DateOnly))
      {
        return true;
      }

      return false;
    }
  }
}
