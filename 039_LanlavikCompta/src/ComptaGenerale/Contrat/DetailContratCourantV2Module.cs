/*
 * Keeps the consulted period and the synthesis detail rows for the current-contract detail grid,
 * and builds the window title from the two dates. The constructor registers column sums on the
 * item list once, so the totals row is set up before any rows are added.
 */
using System;
using System.Globalization;
using System.Text;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrats;
using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat;
using Lanlavik.Data;
using System.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
  public class DetailContratCourantV2Module : Lanlavik.Windows.Data.UIListModule<DetailSynthese, Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrats.DetailSyntheseView>
  {
    #region Propriétés
    /// <summary>
    /// Date de début de la ventilation
    /// </summary>
    public DateTime DateDebut { get; set; }

    /// <summary>
    /// Date de fin de la ventilation
    /// </summary>
    public DateTime DateFin { get; set; }

    /// <summary>
    /// Le Titre de la ventilation
    /// </summary>
    public String TitreVentilation 
    { 
      // The title is computed on each read, so it follows whatever DateDebut and DateFin hold at
      // that moment; unset dates give DateTime.MinValue.
      get
      {
        string strTitre = ApplicationResources.Instance.GetString("ComptaGenerale.Contrat.DetailContratCourantV2Form.FormTitle");
        // The resource text is the format string: DateDebut fills argument 0 and DateFin fills
        // argument 1, both as short dates in the current culture.
        return string.Format(CultureInfo.CurrentCulture, strTitre, DateDebut.ToShortDateString(), DateFin.ToShortDateString());
      }
    }
    #endregion

    #region Constructeur
    /// <summary>Constructeur de base</summary>
    public DetailContratCourantV2Module()
    {
      //initialisation du totalisateur
      InitDataTotal();
    }
    #endregion

    #region Méthodes privées

    private void InitDataTotal()
    {
      // Both checks skip setup when there is no list and stop the sums from being registered
      // twice.
      if (this.CurrentItems != null)
      {
        if (!this.CurrentItems.DataTotal.IsInitialized)
        {
          this.CurrentItems.DataTotal.AddSum(ContratConsultationContratVisuelView
            .MontantCumulComptabiliteProperty.Name);

          this.CurrentItems.DataTotal.AddSum(ContratConsultationContratVisuelView
            .MontantCumulContratProperty.Name);

          this.CurrentItems.DataTotal.AddSum(ContratConsultationContratVisuelView
            .MontantCumulEcartProperty.Name);

          // InitTotals comes only after all three AddSum calls, so every registered column is part
          // of the computed totals.
          this.CurrentItems.InitTotals();
        }
      }
    }
    #endregion

  }
}
