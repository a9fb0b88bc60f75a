using System;
using System.Globalization;
using System.Windows;
using System.Windows.Threading;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Moniteurs;
using Lanlavik.Progiciel.Data.Treatment;
using Lanlavik.Progiciel.Windows;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.UIControls
{
    /// <summary>
    /// Fenêtre de suivi d'un transfert poste/serveur : titre, étape en cours, jauge des étapes et
    /// abandon. L'avancée est lue dans le <see cref="ContexteMoniteurTransfPS"/> que le transfert
    /// tient à jour.
    /// </summary>
    public partial class MoniteurTransfPSForm : UIForm
    {
        private ContexteMoniteurTransfPS _context;
        private TreatmentReport _traitementEnCours;

        /// <summary>
        /// Constructeur.
        /// </summary>
        public MoniteurTransfPSForm()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Ouvre la fenêtre et débute le suivi du traitement décrit par le contexte.
        /// </summary>
        /// <param name="context">Contexte du transfert suivi.</param>
        /// <returns>Le rapport du traitement connu à l'ouverture (aucun au départ).</returns>
        public TreatmentReport Launch(ContexteMoniteurTransfPS context)
        {
            if (context == null)
            {
                throw new ArgumentNullException("context", "Sans contexte, le suivi du processus ne peut avoir lieu");
            }
            _context = context;
            _traitementEnCours = null;
            Title = _context.Titre;
            xSousTitre.Text = Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.AvancementDebutTraitement");
            xBarreProgression.Maximum = System.Math.Max(_context.NbrEtapesTotal, 0);
            xBarreProgression.Value = 0;
            xBoutonAbandon.IsEnabled = true;
            Show();
            Update();
            return _traitementEnCours;
        }

        /// <summary>
        /// Relit le contexte et actualise l'affichage : message de l'étape, jauge et nombre d'étapes.
        /// </summary>
        public void Update()
        {
            if (_context == null)
            {
                return;
            }

            switch (_context.EtatTransfertGlobal)
            {
                case TreatmentState.Canceled:
                    xSousTitre.Text = Lanlavik.ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.MoniteurTransfPSForm.SousTitreAbandon", CultureInfo.CurrentUICulture);
                    break;
                case TreatmentState.Error:
                    xSousTitre.Text = Lanlavik.ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.MoniteurTransfPSForm.SousTitreErreur", CultureInfo.CurrentUICulture);
                    break;
                case TreatmentState.Success:
                    xSousTitre.Text = Lanlavik.ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.MoniteurTransfPSForm.SousTitreFin", CultureInfo.CurrentUICulture);
                    break;
                case TreatmentState.InProgress:
                    // Le rang du dossier est affiché à partir de 1.
                    xSousTitre.Text = _context.EstSuiviDossier
                        ? TransfPSHelper.FormaterMessageFenetreAvancement(_context.IndexDossierCourant + 1,
                            _context.TotalDossiers,
                            _context.CodeDossierCourant,
                            _context.RapportTransfertGlobal,
                            _context.DemandeAbandon)
                        : _context.RapportTransfertGlobal;
                    break;
            }

            // La jauge montre l'avancée entière, bornée au nombre total d'étapes.
            int position = Convert.ToInt32(System.Math.Truncate(System.Math.Max(_context.AvanceeGlobale, 0)));
            if (_context.NbrEtapesTotal > 0 && position > _context.NbrEtapesTotal)
            {
                position = _context.NbrEtapesTotal;
            }
            xBarreProgression.Value = position;
            xEtape.Text = string.Format(CultureInfo.CurrentCulture, "{0} / {1}", position, _context.NbrEtapesTotal);
            _context.AvanceeGlobalePrecedente = _context.AvanceeGlobale;

            RafraichirAffichage();
        }

        /// <summary>
        /// Actualise l'affichage pendant le traitement.
        /// </summary>
        /// <param name="traitementEnCours">Rapport du traitement en cours ; null garde celui déjà connu.</param>
        public void ActualiseAvanceeTraitement(TreatmentReport traitementEnCours)
        {
            if (traitementEnCours != null)
            {
                _traitementEnCours = traitementEnCours;
            }
            Update();
        }

        /// <summary>
        /// Affiche la fin du traitement (message de l'état final) ; l'abandon n'est plus proposé et
        /// la fenêtre reste ouverte jusqu'à sa fermeture par l'utilisateur.
        /// </summary>
        /// <param name="traitementEnCours">Rapport du traitement terminé ; null garde celui déjà connu.</param>
        public void ActualiseFinTraitement(TreatmentReport traitementEnCours)
        {
            if (traitementEnCours != null)
            {
                _traitementEnCours = traitementEnCours;
            }
            xBoutonAbandon.IsEnabled = false;
            Update();
        }

        /// <summary>
        /// Demande l'abandon : le transfert le lit dans le contexte et s'arrête au prochain dossier
        /// ou à la prochaine mise à jour.
        /// </summary>
        private void xBoutonAbandon_Click(object sender, RoutedEventArgs e)
        {
            if (_context != null)
            {
                _context.DemandeAbandon = true;
            }
            xBoutonAbandon.IsEnabled = false;
        }

        /// <summary>
        /// Laisse le répartiteur traiter l'affichage en attente (et le clic sur l'abandon), le
        /// transfert tournant sur le fil de la fenêtre.
        /// </summary>
        private void RafraichirAffichage()
        {
            DispatcherFrame frame = new DispatcherFrame();
            Dispatcher.BeginInvoke(DispatcherPriority.Background, new DispatcherOperationCallback(parameter =>
            {
                frame.Continue = false;
                return null;
            }), null);
            Dispatcher.PushFrame(frame);
        }
    }
}
