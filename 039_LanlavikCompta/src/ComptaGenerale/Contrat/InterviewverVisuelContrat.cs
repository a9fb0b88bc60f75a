/*
 * Static entry points that open contract dialogs through UIFormProxy singletons and hand the
 * results back to the caller. The LeveeOption and Resiliation launchers fill a display object and
 * show it modally. They copy the entered values into their ref parameters only on an OK result; on
 * any other result the caller's values stay as they were. Their CanExecute companions always
 * return true.
 */
using Lanlavik.Windows;
using System;
using Lanlavik.Compta.ComptaGenerale.Contrat.Common;
using Lanlavik.Compta.ComptaGenerale.Contrat.Common.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrat.EntitiesVisuel;


namespace Lanlavik.Compta.ComptaGenerale.Contrat
{
  public static class InterviewverVisuelContrat
  {
    /// <summary>
    /// LancerRecalculEcheancier
    /// </summary>
    /// <param name="parametresEntreeSortie">RecalculEcheancierContratParams</param>
    /// <param name="dialogResult">Sortie du Form : DialogResult</param>
    public static void LancerRecalculEcheancier(RecalculEcheancierContratParams parametresEntreeSortie, out DialogResult dialogResult)
    {
      dialogResult = Lanlavik.Windows.UIFormProxy<RecalculEcheancierContratFormProxy>.Instance.ShowModal(parametresEntreeSortie);
    }

    public static DialogResult LancerLeveeOptionContratExecute(ref DateTime? DateLeveeOption, ref decimal? MontantRachat, DateTime? DerniereDateFactureComptabilisee, DateTime DateRealisation)
    {
      ContratConsultationLeveeOptionVisuel vObjFond = new ContratConsultationLeveeOptionVisuel();
      // The date starts empty so the dialog opens without a previous value, while MontantRachat is
      // prefilled from the caller's amount.
      vObjFond.DateRachat = null; 
      vObjFond.MontantRachat = MontantRachat;
      vObjFond.DateRealisation = DateRealisation;
      vObjFond.DateDernierEcheanceComptabilisee = DerniereDateFactureComptabilisee;
      var DialogResult = Lanlavik.Windows.UIFormProxy<ContratConsultationLeveeOptionFormProxy>.Instance.ShowModal(vObjFond);
      if (DialogResult == Lanlavik.Windows.DialogResult.OK)
      {
        // On an OK result DateRachat must hold a value, since .Value throws
        // InvalidOperationException when it is null.
        DateLeveeOption = vObjFond.DateRachat.Value;
        MontantRachat = vObjFond.MontantRachat;
      }
      return DialogResult;
    }

    public static bool LancerLeveeOptionContratCanExecute()
    {
      return true;
    }
    public static DialogResult LancerResiliationContratExecute(ref DateTime? dateResiliation, DateTime dateRealisation, DateTime? DerniereDateFactureComptabilisee)
    {
      ContratConsultationResiliationVisuel vObjFond = new ContratConsultationResiliationVisuel();
      vObjFond.DateResiliation = null;
      vObjFond.DateRealisation = dateRealisation;
      vObjFond.DateDernierEcheanceComptabilisee = DerniereDateFactureComptabilisee;
      var DialogResult = Lanlavik.Windows.UIFormProxy<ContratConsultationResiliationFormProxy>.Instance.ShowModal(vObjFond);
      if (DialogResult == Lanlavik.Windows.DialogResult.OK)
      {
        // As with LeveeOption, only an OK result writes dateResiliation, and DateResiliation must
        // be set at that point.
        dateResiliation = vObjFond.DateResiliation.Value;
      }
      return DialogResult;
    }
    public static bool LancerResiliationContratCanExecute()
    {
      return true;
    }
  }
}
