/*
 * Groups four routed commands for the loan schedule screens. Each command has an Execute method
 * and a CanExecute that always returns true. Every Execute takes the same path: it puts the
 * caller's values into a new visual subject, or passes them straight through, and shows a modal
 * form through that form's UIFormProxy singleton. It then returns the form's DialogResult through
 * an out parameter and writes the edited values back through ref or out parameters. Values are
 * written back whatever the dialog result, so callers must check dialogResult before relying on
 * them.
 */
using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Input;
using Lanlavik.Windows;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    public static class InterviewverVisuelEmprunt
    {
        #region LancerRecalculEcheancier

        public static readonly RoutedCommand LancerRecalculEcheancierCommand = new RoutedCommand("LancerRecalculEcheancierCommand", typeof(System.Action));

        public static void LancerRecalculEcheancierExecute(System.Collections.Generic.List<EcheanceEmprunt> echeance, ref DateTime dateDepartCalcul, out DialogResult dialogResult)
        {
            Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel.RecalculEcheancierSaisieVisuel sujet = new Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel.RecalculEcheancierSaisieVisuel();

            // The subject carries the start date and the schedule. After the modal closes, only
            // the date is read back into dateDepartCalcul.
            sujet.Date = dateDepartCalcul;
            sujet.Echeances = echeance;

            dialogResult = UIFormProxy<RecalculEcheancierEmpruntFormProxy>.Instance.ShowModal(sujet);
            dateDepartCalcul = sujet.Date;
        }

        public static bool LancerRecalculEcheancierCanExecute()
        {
            return true;
        }

        #endregion

        #region LancerReportEcheance

        public static readonly RoutedCommand LancerReportEcheanceCommand = new RoutedCommand("LancerReportEcheanceCommand", typeof(System.Action));

        public static void LancerReportEchanceExecute(ref DateTime dateEcheance, ref DateTime? datePrelevement, out DialogResult dialogResult)
        {
            Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel.ReportEcheanceSaisieVisuel sujet = new Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel.ReportEcheanceSaisieVisuel();
            sujet.DateEcheance = dateEcheance;
            sujet.DatePrelevement = datePrelevement;

            // Only DatePrelevement is written back. dateEcheance is copied into the subject but
            // stays as the caller passed it.
            dialogResult = UIFormProxy<ReportEcheanceEmpruntFormProxy>.Instance.ShowModal(sujet);
            datePrelevement = sujet.DatePrelevement;
        }

        public static bool LancerReportEcheanceCanExecute()
        {
            return true;
        }

        #endregion

        #region LancerRemboursementParAnticipation

        public static readonly RoutedCommand LancerRemboursementParAnticipationCommand = new RoutedCommand("LancerRemboursementParAnticipationCommand", typeof(System.Action));

        public static void LancerRemboursementParAnticipationExecute(ref DateTime dateEcheance, ref decimal soldeCapital, out DialogResult dialogResult)
        {
            Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel.RemboursementParAnticipationSaisieVisuel sujet =
                new Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel.RemboursementParAnticipationSaisieVisuel();
            sujet.DateEcheance = dateEcheance;
            sujet.Solde = soldeCapital;

            dialogResult = UIFormProxy<RemboursementParAnticipationEmpruntFormProxy>.Instance.ShowModal(sujet);
            // Both the due date and the capital balance are read back from the form, so the caller
            // sees any change the user made to either one.
            dateEcheance = sujet.DateEcheance;
            soldeCapital = sujet.Solde;
        }

        public static bool LancerRemboursementParAnticipationCanExecute()
        {
            return true;
        }

        #endregion

        #region LancerSaisieEclatementEcheance

        public static readonly RoutedCommand LancerSaisieEclatementEcheanceCommand = new RoutedCommand("LancerSaisieEclatementEcheance", typeof(System.Action));

        public static void LancerSaisieEclatementEcheanceExecute(Visibility colonneAssuranceVisible, Visibility colonneAutresFraisVisible, string libelleAutreFrais,
            EcheanceEmprunt echeance, out List<EcheanceEmprunt> eclatement, out DialogResult dialogResult)
        {
            // No subject is built here. The proxy's ShowModal receives the column visibilities,
            // the other-fees label and the instalment directly, and it fills eclatement itself.
            dialogResult =
                UIFormProxy<SaisieEclatementEcheanceFormProxy>.Instance.ShowModal(
                    colonneAssuranceVisible, colonneAutresFraisVisible, libelleAutreFrais,
                    echeance, out eclatement);
        }

        public static bool LancerSaisieEclatementEcheanceCanExecute()
        {
            return true;
        }

        #endregion
    }
}
