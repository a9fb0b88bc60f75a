/*
 * Adapts the Wait dialog to the progress-gauge interface, in gauge mode. LancerJaugePrincipale
 * starts it with a step count, the status text is updated as work goes on, each call advances one
 * step, and ArreterJaugePrincipale closes it.
 */
using Lanlavik.Compta.Common.LibrairiesTechniques.JaugeAvancement;

namespace Lanlavik.Compta.ComptaGenerale.Migrations.MigrationOnPremiseVersLive.Export
{
    public class GestionnaireJaugeAvancementExportDonneesOnPremiseVersLive : IGestionnaireJaugeAvancement
    {
        /// <summary>
        /// One dialog per instance, shared by all four methods.
        /// </summary>
        private readonly Wait _wait = new Wait();

        public void LancerJaugePrincipale(int nbEtape)
        {
            // nbEtape sets how many ProgressOne calls fill the gauge.
            _wait.Start(WaitDialogMode.Jauge, WaitOptions.None, nbEtape, Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Migrations.MigrationOnPremiseVersLive.GestionnaireJaugeAvancementExportDonneesOnPremiseVersLive.TitreJaugeExport"));
        }

        public void ModifierStatutJaugePrincipale(string statut)
        {
            _wait.Status = statut;
        }

        public void PasserEtapeSuivante()
        {
            _wait.ProgressOne();
        }

        public void ArreterJaugePrincipale()
        {
            _wait.Stop();
        }
    }
}
