using System;

using Lanlavik;

using Lanlavik.Compta.Common;
using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Executable.Enumeration;
using Lanlavik.Notify;

namespace Lanlavik.Compta.Common.LibrairiesTechniques.TraitementsOrdonnes
{
    /// <summary>
    /// Notifiable de traitements ordonnés, concerne l'objet qui realise l'iteartion de chaque dledmndft
    /// </summary>
    public class NotifiableTraitementsOrdonnes : NotifiableLinkedToIdBase<NotificationTraitementsOrdonnes>
    {
        private IWaitService _specifiqueWaitService;
        private Wait _wait;
        private int _nbEtapeTraitement;
        private string _nomTraitementCourant;

        public NotifiableTraitementsOrdonnes(IWaitService specifiqueWaitService)
        {
            _specifiqueWaitService = specifiqueWaitService;
        }

        /// <summary>
        /// Lazy: the main gauge is created and started on first use, with _nbEtapeTraitement as its
        /// step count, so Initialiser must be called before the first status update or OnStart.
        /// </summary>
        private Wait Wait
        {
            get
            {
                if (_wait == null)
                {
                    if (_specifiqueWaitService != null)
                    {
                        _wait = new Wait(_specifiqueWaitService);
                    }
                    else
                    {
                        _wait = new Wait();
                    }
                    _wait.Start(WaitDialogMode.Jauge, WaitOptions.None, _nbEtapeTraitement, "Traitements ordonnés", null);
                }
                return _wait;
            }
        }
        /// <summary>
        /// Secondary gauge, only present while the current step declared more than one sub-step.
        /// </summary>
        private Wait _jaugeSecondaire { get; set; }

        /// <summary>
        /// Order matters: messages are merged first, then the secondary gauge is closed, then the
        /// main gauge moves one step. Errors of a step reported through OnNext are always merged as
        /// warnings.
        /// </summary>
        public override void OnNext(NotificationTraitementsOrdonnes value)
        {
            // 1) ajouter les messages de la notif courante dans le public.NotificationComplete
            MergeNotification(value, true);
            // 2) supprimer la wait 2
            SupprimerJaugeSecondaire();
            //3 ) mettre a jour la wait 1
            Wait.Status = value.Message;

            // Remembered so that an error notification built later by CreerNotificationCourante
            // names this step.
            _nomTraitementCourant = value.NomTraitementCourant;

            Wait.ProgressOne();
        }

        public override void OnProgress(int percentage, EtatTraitement etat, string detail)
        {
        }

        /// <summary>
        /// Wraps the exception message as an unexpected error, then follows the normal error path
        /// with levels unchanged.
        /// </summary>
        public override void OnError(Exception exception, NotificationTraitementsOrdonnes value)
        {
            value.BusinessResult.AddError(
                   COBusinessErrorKinds.ErreurInattendue,
                      "Common.LibrairiesTechniques.TraitementsOrdonnes.ExceptionInattendue",
                      exception.Message);
            OnError(value, false);
        }

        private void SupprimerJaugeSecondaire()
        {
            if (_jaugeSecondaire != null)
            {
                _jaugeSecondaire.Stop();
                _jaugeSecondaire = null;
            }
        }

        /// <summary>
        /// merge de la notification en parametre avec les messages d'erreur ou de warning 
        /// si transformeErreurEnWarning == true alors les erreurs sont transformé en warning dans la notif courante
        /// et les erreurs des les resultats des traitements deviennent des warnings
        /// </summary>
        /// <param name="notificationAMerger"></param>
        private void MergeNotification(NotificationTraitementsOrdonnes notificationAMerger, bool transformeErreurEnWarning)
        {
            // A null result or one without violations adds nothing.
            if (notificationAMerger.BusinessResult != null && notificationAMerger.BusinessResult.HasViolations())
            {
                foreach (BusinessViolation message in notificationAMerger.BusinessResult.Violations)
                {
                    // Every copied violation is tagged with the step's name; its level is forced
                    // to Warning when transformeErreurEnWarning is true.
                    this.BusinessResult.Violations.Add(message.ErrorKind,
                                                       transformeErreurEnWarning ? BusinessViolationLevel.Warning : message.Level,
                                                       "Common.LibrairiesTechniques.TraitementsOrdonnes.MessageErreurBusinessResult",
                                                       message.Message,
                                                       notificationAMerger.NomTraitementCourant);
                }
            }
        }

        /// <summary>
        /// A null notification is ignored, and then no secondary gauge is opened.
        /// </summary>
        public void OnStart(NotificationTraitementsOrdonnes value)
        {
            if (value != null)
            {
                Wait.Status = value.Message;

                // cf PMI 2879 correction assignation de traitement manquant
                _nomTraitementCourant = value.NomTraitementCourant;

                InitialiserJaugeSecondaire(value.NbEtapeTraitementCourant, value.NomTraitementCourant);
            }
        }

        /// <summary>
        /// modifier les statut de la wait 1
        /// </summary>
        /// <param name="statut"></param>
        public void UpdateStatut(string statut)
        {
            // Reading Wait creates and starts the main gauge if it does not exist yet, so this
            // test is always true.
            if (Wait != null)
            {
                Wait.Status = statut;
            }
        }

        public void UpdateStatutSecondaire(string statutSecondaire)
        {
            if (_jaugeSecondaire != null)
            {
                _jaugeSecondaire.Status = statutSecondaire;
            }
        }

        public void OnProgressSecondaire(string statutSecondaire)
        {
            if (_jaugeSecondaire != null)
            {
                _jaugeSecondaire.ProgressOne();
                _jaugeSecondaire.Status = statutSecondaire;
            }
        }

        /// <summary>
        /// Cancellation is requested first, so later non-mandatory steps skip their work; the
        /// secondary gauge is then closed and the messages merged.
        /// </summary>
        public void OnError(NotificationTraitementsOrdonnes notif, bool transformeErreurEnWarning)
        {
            // cas ou une erreur survient :
            // 1) sauver les messages d'erreur
            // 2) supprimer la jauge secondaire
            // 3) mise a jour du public.notificationcomplete pour intégrer les messages d'erreur

            // annuler les autres traitements ordonnéss'il y en a
            this.Cancellation();
            //supprimer la wait doublée
            SupprimerJaugeSecondaire();
            MergeNotification(notif, transformeErreurEnWarning);
        }

        /// <summary>
        /// Creer une notif avec le message d'erreur ainsi que le nom de la tache
        /// </summary>
        /// <returns></returns>
        public NotificationTraitementsOrdonnes CreerNotificationCourante()
        {
            NotificationTraitementsOrdonnes notif = new NotificationTraitementsOrdonnes();
            notif.BusinessResult = new BusinessResult();
            notif.NomTraitementCourant = _nomTraitementCourant;
            return notif;
        }

        public void Initialiser(int nbEtapes)
        {
            _nbEtapeTraitement = nbEtapes;
        }

        public void InitialiserJaugeSecondaire(int nbEtape, string title)
        {
            // A step with 0 or 1 sub-step gets no secondary gauge; UpdateStatutSecondaire and
            // OnProgressSecondaire then do nothing.
            if (nbEtape > 1)
            {
                _jaugeSecondaire = new Wait();
                _jaugeSecondaire.Start(WaitDialogMode.Message, WaitOptions.None, nbEtape, title, null);
            }
        }

        public void Stop()
        {
            SupprimerJaugeSecondaire();
            if (_wait != null)
            {
                // The gauge is moved to its last step before stopping, so it ends full even if
                // steps were skipped.
                _wait.Position = _wait.MaximumStep;
                _wait.Stop();
            }
        }
    }
}
