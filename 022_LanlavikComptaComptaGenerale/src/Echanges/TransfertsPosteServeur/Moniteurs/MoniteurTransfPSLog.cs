using System;
using Lanlavik.ComponentModel;
using Lanlavik.Diagnostics;
using Lanlavik.Progiciel.Data.Treatment;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Moniteurs
{
    /// <summary>
    /// Moniteur de suivi d'un transfert entre poste et serveur sans fenêtre (ligne de commande) :
    /// les étapes et l'état du traitement sont écrits dans la trace.
    /// </summary>
    public class MoniteurTransfPSLog : DescriptableObjectContextOwnerBase, IMoniteurTransfPS
    {
        /// <summary>
        /// Description du moniteur.
        /// </summary>
        public static readonly IObjectDescription<MoniteurTransfPSLog> Description = new ObjectDescription<MoniteurTransfPSLog>(ObjectScope.Private);

        private ContexteMoniteurTransfPS _context;
        private TreatmentReport _traitementEnCours;
        private string _dernierRapportTrace;

        /// <summary>
        /// Contexte du traitement suivi.
        /// </summary>
        public ContexteMoniteurTransfPS Context
        {
            get { return _context; }
        }

        /// <summary>
        /// Demande de l'état du traitement.
        /// </summary>
        public event EventHandler<ProcessMonitorRequestEventArgs<TreatmentReport, ContexteMoniteurTransfPS>> RequestState;

        /// <summary>
        /// Demande d'abandon du traitement (jamais levée sans fenêtre).
        /// </summary>
        public event EventHandler<ProcessMonitorRequestEventArgs<TreatmentReport, ContexteMoniteurTransfPS>> RequestCancel;

        /// <summary>
        /// Débute le suivi du traitement décrit par le contexte.
        /// </summary>
        public TreatmentReport Launch(ContexteMoniteurTransfPS context)
        {
            if (context == null)
            {
                throw new ArgumentNullException("context", "Sans contexte, le suivi du processus ne peut avoir lieu");
            }
            _context = context;
            _traitementEnCours = null;
            _dernierRapportTrace = null;
            Trace.Write(_context.Titre);
            Update();
            return _traitementEnCours;
        }

        /// <summary>
        /// Relit l'état du traitement et trace l'étape en cours quand elle change.
        /// </summary>
        public void Update()
        {
            if (_context == null || RequestState == null)
            {
                return;
            }

            var e = new ProcessMonitorRequestEventArgs<TreatmentReport, ContexteMoniteurTransfPS> { Context = _context, CurrentValue = _traitementEnCours };
            RequestState(this, e);
            if (e.Context.BusinessResult.IsSuccess && e.CurrentValue != null)
            {
                _traitementEnCours = e.CurrentValue;
            }

            string rapport = _context.EstSuiviDossier
                ? TransfPSHelper.FormaterMessageFenetreAvancement(_context.IndexDossierCourant + 1, _context.TotalDossiers, _context.CodeDossierCourant,
                    _context.RapportTransfertGlobal, _context.DemandeAbandon)
                : _context.RapportTransfertGlobal;
            if (!string.IsNullOrEmpty(rapport) && !string.Equals(rapport, _dernierRapportTrace, StringComparison.Ordinal))
            {
                _dernierRapportTrace = rapport;
                Trace.Write(rapport);
            }
        }

        /// <summary>
        /// Arrête le suivi : l'état final du traitement est tracé.
        /// </summary>
        public void StopProgress()
        {
            if (_context != null)
            {
                Trace.Write(string.Format(System.Globalization.CultureInfo.InvariantCulture, "{0} : {1}", _context.Titre, _context.EtatTransfertGlobal));
            }
        }
    }
}
