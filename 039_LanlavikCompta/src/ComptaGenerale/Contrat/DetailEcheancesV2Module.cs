/*
 * Supplies the closing detail rows for the schedule detail window. At construction it registers
 * sum totals on six columns of its item list, so the grid can show a totals row for whatever rows
 * are added later.
 */
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrats;
using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
  public class DetailEcheancesV2Module : Lanlavik.Windows.Data.UIListModule<DetailClotureConsultationContratVisuel, DetailClotureConsultationContratVisuelView>
  {
    #region Constructeur

    /// <summary>Constructeur de base</summary>
    public DetailEcheancesV2Module()
    {
      //initialisation du totalisateur
      InitDataTotal();
    }

    #endregion

    #region Méthodes privées

    private void InitDataTotal()
    {
      if (this.CurrentItems != null)
      {
        // The IsInitialized check keeps a second construction pass from registering the same sums
        // again, and a null list skips setup entirely.
        if (!this.CurrentItems.DataTotal.IsInitialized)
        {
          this.CurrentItems.DataTotal.AddSum(DetailClotureConsultationContratVisuelView
            .MontantCAPProperty.Name);

          this.CurrentItems.DataTotal.AddSum(DetailClotureConsultationContratVisuelView
            .MontantCCAProperty.Name);

          this.CurrentItems.DataTotal.AddSum(DetailClotureConsultationContratVisuelView
            .MontantProperty.Name);

          this.CurrentItems.DataTotal.AddSum(DetailClotureConsultationContratVisuelView
            .MontantTVAsurCAPProperty.Name);

          this.CurrentItems.DataTotal.AddSum(DetailClotureConsultationContratVisuelView
            .NbJoursPeriodeProperty.Name);

          this.CurrentItems.DataTotal.AddSum(DetailClotureConsultationContratVisuelView
            .NbJoursTotalProperty.Name);

          // InitTotals is called after every AddSum, so all six columns are included in the
          // totals.
          this.CurrentItems.InitTotals();
        }
      }
    }
    #endregion

  }
}
