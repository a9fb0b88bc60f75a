/*
 * Drives a progress window with a title, a subtitle and a detail progress bar. The MettreAJour
 * methods write to the controls directly, so they must be called on the window's UI thread.
 * OnStart and OnProgress queue their updates on the Dispatcher, so a worker thread can call them.
 */
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme
{
    /// <summary>
    /// Interaction logic for ProgressionEchangesPlateformeForm.xaml
    /// </summary>
    public partial class ProgressionEchangesPlateformeForm : Lanlavik.Progiciel.Windows.UIForm
    {
        public ProgressionEchangesPlateformeForm()
        {
            InitializeComponent();
        }

        public void MettreAJourBarreProgressionDetail(int valeur)
        {
            xBarreProgressionDetail.Value = valeur;
        }

        public void MettreAJourTitre (string valeur)
        {
            Title = valeur;
        }

        public void MettreAJourSousTitre(string valeur)
        {
            xSousTitre.Content = valeur;         
        }

        public void OnStart(long valeurAvancement)
        {
            // Queued asynchronously rather than set inline, so the caller's thread never touches
            // the bar. The reset and the new maximum run in call order.
            this.Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal,
                new Action(() => { xBarreProgressionDetail.Value = 0; }));

            Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Normal,
                new Action(() => { xBarreProgressionDetail.Maximum = valeurAvancement; }));
        }

        public void OnProgress(int valeurAvancement)
        {
            // Background priority is lower than Normal, so a pending OnStart reset and maximum run
            // before progress values queued after them.
            Dispatcher.BeginInvoke(System.Windows.Threading.DispatcherPriority.Background,
                new Action(() => { xBarreProgressionDetail.Value = valeurAvancement; }));
        }
    }
}
