/*
 * Recalculates the balances of the dossier as a harmonisation step. It derives directly from
 * HarmoniseurBase instead of the concept base, so it overrides ExecuteInterne rather than the NET,
 * Delphi and GC steps.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.Harmoniseurs
{
    internal class HarmoniseurBalance : HarmoniseurBase
    {
        #region Constructeurs

        public HarmoniseurBalance(Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.ParametresExecutionHarmo parametresExecution, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.NotifiableHarmonisation notifiable)
            : base(parametresExecution, notifiable) { }

        #endregion

        #region Méthodes Redéfinies

        protected override string MessageTraitement
        {
            get { return Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.ComptaGenerale.ParametresGeneraux.Harmonisations.TraitementsHarmo.HarmonisationBalance"); }
        }

        protected override Lanlavik.Data.BusinessResult ExecuteInterne()
        {
            Lanlavik.Data.BusinessResult resultat = new Lanlavik.Data.BusinessResult();

            // When EstRecalculBalances is false, no service is called and the empty BusinessResult
            // created above is returned. When it is true, the service result replaces that object
            // entirely.
            if (this.ParametresExecution.EstRecalculBalances)
            {
                resultat = Lanlavik.ServiceModel.ServiceProviderHelper<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.IBalanceService>.Instance.RecalculerBalances(
                    this.ParametresExecution.DossierId);
            }

            return resultat;
        }

        #endregion
    }
}
