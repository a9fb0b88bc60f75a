/*
 * Shows and drives a progress gauge for a post-to-server transfer by polling the caller through
 * events. Launch stores the context, starts the gauge with the total step count and title, then
 * polls once through Update. Update raises RequestState and keeps the report it gets back. While
 * that report is in progress, ActualiseAvanceeTraitement moves the gauge by the growth of the
 * context's global progress and relays cancel clicks through RequestCancel. Otherwise the gauge is
 * stopped and dropped. The context, the latest report and the gauge are shared by every method, so
 * Launch must run before Update or the progress code reads a null context.
 */
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Moniteurs;
using Lanlavik.Progiciel.Data.Treatment;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    public class MoniteurTransfPSVisuel : DescriptableObjectContextOwnerBase,
        IMoniteurTransfPS,
        IProcessMonitor<TreatmentReport, ContexteMoniteurTransfPS>
    {
        public static readonly IObjectDescription<MoniteurTransfPSVisuel> Description = new ObjectDescription<MoniteurTransfPSVisuel>(ObjectScope.Private);

        /// <summary>
        /// Created lazily by WaitTransfPS and set back to null by Update once the treatment leaves
        /// InProgress, so a later access builds a new, unstarted gauge.
        /// </summary>
        private Wait _waitTransfPS;
        private ContexteMoniteurTransfPS _context = null;
        private TreatmentReport _traitementEnCours;

        public Wait WaitTransfPS
        {
            get
            {
                if (_waitTransfPS == null)
                {
                    _waitTransfPS = new Wait();
                }

                return _waitTransfPS;
            }
        }

        public ContexteMoniteurTransfPS Context
        {
            get
            {
                return _context;
            }
        }

        #region Constructeur

        //--$

        public MoniteurTransfPSVisuel()
        {
        }

        //$--
        #endregion Constructeur


        //--$

        public TreatmentReport Launch(ContexteMoniteurTransfPS context)
        {
            // Every other method reads _context without a null check, so it is rejected here.
            if (context == null)
            {
                throw new ArgumentNullException("context", "Sans contexte, le suivi du processus ne peut avoir lieu");
            }
            _context = context;
            // Cleared so that a report from an earlier run is not returned; Launch returns null
            // unless the first Update obtains a report.
            _traitementEnCours = null;
            WaitTransfPS.Start(WaitOptions.None,
                _context.NbrEtapesTotal,
                _context.Titre,
                Lanlavik.ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.TransfertsPosteServeur.Messages.AvancementDebutTraitement"));
            // Polls once right away, so the gauge can already show the first state or be closed
            // before Launch returns.
            Update();
            return _traitementEnCours;
        }

        //$--

        public TreatmentReport RemiseAZeroDeLaJauge()
        {
            // Unlike the WaitTransfPS property, this never creates a gauge; it rewinds only one
            // that exists and is active.
            if (_waitTransfPS != null && _waitTransfPS.Active)
            {
                _waitTransfPS.Position = 0;
            }
            return _traitementEnCours;
        }

        public void StopProgress()
        {
            if (_waitTransfPS != null)
            {
                _waitTransfPS.Stop();
            }
        }

        public void Update()
        {
            TreatmentReport traitement = OnRequestState();
            if (traitement != null)
            {
                _traitementEnCours = traitement;
                // Any state other than InProgress (success, error, cancel) ends the display; the
                // progress code is not reached on that poll.
                if (traitement.TreatmentState != TreatmentState.InProgress)
                {
                    if (_waitTransfPS != null)
                    {
                        _waitTransfPS.Stop();
                        _waitTransfPS = null;
                    }
                }
                else
                {
                    ActualiseAvanceeTraitement();
                }
            }
        }

        public event EventHandler<ProcessMonitorRequestEventArgs<TreatmentReport, ContexteMoniteurTransfPS>> RequestCancel;

        public event EventHandler<ProcessMonitorRequestEventArgs<TreatmentReport, ContexteMoniteurTransfPS>> RequestState;

        private void ActualiseAvanceeTraitement()
        {
            // Only the whole part of the growth since the last poll is kept, for example 7.8 − 5.2
            // = 2.6 gives 2; because the previous value is then set to 7.8, the 0.6 is not carried
            // to the next poll.
            int avancee = Convert.ToInt32(System.Math.Truncate(_context.AvanceeGlobale - _context.AvanceeGlobalePrecedente));

            // The status text follows the context's global state, which can differ from the report
            // state Update checked; an unlisted state leaves the status unchanged.
            switch (_context.EtatTransfertGlobal)
            {
                case TreatmentState.Canceled:
                    WaitTransfPS.Status = Lanlavik.ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.MoniteurTransfPSForm.SousTitreAbandon", System.Globalization.CultureInfo.CurrentUICulture);
                    break;
                case TreatmentState.Error:
                    WaitTransfPS.Status = Lanlavik.ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.MoniteurTransfPSForm.SousTitreErreur", System.Globalization.CultureInfo.CurrentUICulture);
                    break;
                case TreatmentState.Success:
                    WaitTransfPS.Status = Lanlavik.ApplicationResources.Instance.GetStringByLanguage("ComptaGenerale.Echanges.TransfertsPosteServeur.MoniteurTransfPSForm.SousTitreFin", System.Globalization.CultureInfo.CurrentUICulture);
                    break;
                case TreatmentState.InProgress:
                    if (_context.EstSuiviDossier)
                    {
                        // The folder index is zero-based in the context and shown one-based, so
                        // index 0 of 3 folders displays as 1 of 3.
                        WaitTransfPS.Status = TransfPSHelper.FormaterMessageFenetreAvancement(_context.IndexDossierCourant + 1,
                            _context.TotalDossiers,
                            _context.CodeDossierCourant,
                            _context.RapportTransfertGlobal,
                            _context.DemandeAbandon);
                    }
                    else if (_context.EstSuiviMiseAJour)
                    {
                        WaitTransfPS.Status = _context.RapportTransfertGlobal;
                    }
                    else
                    {
                        WaitTransfPS.Status = _context.RapportTransfertGlobal;
                    }
                    break;
            }

            // Clamps the step so the gauge never passes its total: with 10 steps, position 8 and a
            // growth of 5, only 2 are added. A total of 0 or less disables the clamp.
            if ((avancee >= 0) &&
                (_context.NbrEtapesTotal > 0) &&
                (avancee + WaitTransfPS.Position > _context.NbrEtapesTotal))
            {
                avancee = _context.NbrEtapesTotal - WaitTransfPS.Position;
            }

            // A negative growth, from global progress going backwards, moves nothing.
            if (avancee >= 0)
            {
                WaitTransfPS.Progress(avancee);
            }

            if (WaitTransfPS.CheckCancel())
            {
                // If the RequestCancel handlers did not set DemandeAbandon, the cancel button is
                // disabled so the request is not raised again.
                OnRequestCancel();
                if (!_context.DemandeAbandon)
                {
                    WaitTransfPS.DisableCancel();
                }
            }
            // Saved after the gauge update so the next poll measures only new progress.
            _context.AvanceeGlobalePrecedente = _context.AvanceeGlobale;
        }

        /// <summary>
        /// Hands the handlers the context and the current report. A result is accepted only if the
        /// context's business result succeeds. A null CurrentValue keeps the stored report but
        /// still returns null, so Update changes nothing on that poll.
        /// </summary>
        protected TreatmentReport OnRequestState()
        {
            if (RequestState != null)
            {
                ProcessMonitorRequestEventArgs<TreatmentReport, ContexteMoniteurTransfPS> e = new ProcessMonitorRequestEventArgs<TreatmentReport, ContexteMoniteurTransfPS>();
                e.Context = _context;
                e.CurrentValue = _traitementEnCours;
                RequestState(this, e);
                if (e.Context.BusinessResult.IsSuccess)
                {
                    if (e.CurrentValue != null)
                    {
                        _traitementEnCours = e.CurrentValue;
                    }
                    return e.CurrentValue;
                }
                return null;
            }
            return null;
        }

        /// <summary>
        /// Same exchange as OnRequestState but on RequestCancel; ActualiseAvanceeTraitement ignores
        /// the returned report.
        /// </summary>
        protected TreatmentReport OnRequestCancel()
        {
            if (RequestCancel != null)
            {
                ProcessMonitorRequestEventArgs<TreatmentReport, ContexteMoniteurTransfPS> e = new ProcessMonitorRequestEventArgs<TreatmentReport, ContexteMoniteurTransfPS>();
                e.Context = _context;
                e.CurrentValue = _traitementEnCours;
                RequestCancel(this, e);
                if (e.Context.BusinessResult.IsSuccess)
                {
                    if (e.CurrentValue != null)
                    {
                        _traitementEnCours = e.CurrentValue;
                    }
                    return e.CurrentValue;
                }
                return null;
            }
            return null;
        }
    }
}
