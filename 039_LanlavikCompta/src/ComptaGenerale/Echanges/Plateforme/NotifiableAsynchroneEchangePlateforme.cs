/*
 * Shows the progress of a platform file exchange in a modal form. OnInitialize creates the form,
 * sets its title and subtitle, and shows it. OnStart and OnProgress forward values to the form
 * only while one exists, and OnStop or disposal closes it and clears the field.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers.Parametrages;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme
{
    public class NotifiableAsynchroneEchangePlateforme : DisposableBase, INotifiableAsynchrone, INotificationProgression
    {
        /// <summary>
        /// Null whenever no form is open, so calls made before OnInitialize or after OnStop do
        /// nothing.
        /// </summary>
        private ProgressionEchangesPlateformeForm modale = null;

        protected override void DisposeManagedResources()
        {
            if (modale != null)
            {
                modale.Close();
                modale.Dispose();
                // Clearing the field means a later OnStop or progress call finds no form to act
                // on.
                modale = null;
            }
            base.DisposeManagedResources();
        }

        public void OnInitialize(NotificationEchangeurFichierPlateforme parametre)
        {
            modale = new ProgressionEchangesPlateformeForm();
            modale.MettreAJourTitre(parametre.NomTraitementCourant);
            modale.MettreAJourSousTitre(parametre.Message);
            modale.ShowDialog(DialogHostButton.None);
        }
        public void OnProgress(int valeurAvancement)
        {
            if (modale != null)
            {
                modale.OnProgress(valeurAvancement);
            }
        }
        public void OnStart(long valeurAvancement)
        {
            if (modale != null)
            {
                modale.OnStart(valeurAvancement);
            }
        }
        public void OnStop()
        {
            if (modale != null)
            {
                modale.Close();
                // Clearing the field here means a later dispose skips the form.
                modale = null;
            }
        }
    }
}
