using System;
using System.Collections.Generic;
using System.ComponentModel;
using Lanlavik.Windows.Commands;

namespace Lanlavik.Data
{
    /// <summary>
    /// Conduite d'un assistant : l'étape courante, l'historique des étapes pour « Précédent », et les actions
    /// Suivant, Précédent, Terminer et Annuler, que le module de l'assistant permet et réalise par ses
    /// événements. Arrêté, il déclare terminé le contrôle qui l'affiche.
    /// </summary>
    public class WizardManager : INotifyPropertyChanged
    {
        private readonly Stack<WizardStep> _history = new Stack<WizardStep>();
        private WizardStep _currentStep;
        private IWizardControl _wizardControl;

        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Demande de passer à l'étape suivante : le module choisit l'étape (GotoStep) ou arrête l'assistant.
        /// </summary>
        public event EventHandler NextExecuted;

        /// <summary>
        /// Après le retour à l'étape précédente.
        /// </summary>
        public event EventHandler AfterPrevious;

        public event EventHandler<WizardFinishEventArgs> CancelExecuted;

        public event EventHandler<WizardFinishEventArgs> FinishExecuted;

        public event EventHandler<WizardCanExecuteEventArgs> CanNextExecute;

        public event EventHandler<WizardCanExecuteEventArgs> CanPreviousExecute;

        public event EventHandler<WizardCanExecuteEventArgs> CanFinishExecute;

        /// <summary>
        /// Après l'affichage d'une nouvelle étape.
        /// </summary>
        public event EventHandler<ValueChangedEventArgs> StepChanged;

        #region Properties

        public WizardStep CurrentStep
        {
            get { return _currentStep; }
            private set
            {
                _currentStep = value;
                OnPropertyChanged(nameof(CurrentStep));
                RefreshVisual();
            }
        }

        /// <summary>
        /// Contrôle qui affiche l'assistant.
        /// </summary>
        public IWizardControl WizardControl
        {
            get { return _wizardControl; }
            set
            {
                _wizardControl = value;
                if (_wizardControl != null && IsFinished)
                {
                    _wizardControl.IsFinished = true;
                }
            }
        }

        public bool IsFinished { get; private set; }

        public bool AllowNext
        {
            get { return !IsFinished && CurrentStep != null && NextExecuted != null && CanExecute(CanNextExecute); }
        }

        public bool AllowPrevious
        {
            get { return !IsFinished && _history.Count > 0 && CanExecute(CanPreviousExecute); }
        }

        public bool AllowFinish
        {
            get { return !IsFinished && FinishExecuted != null && CanExecute(CanFinishExecute); }
        }

        public bool AllowCancel
        {
            get { return !IsFinished; }
        }

        #endregion

        #region Navigation

        public void GotoStep(WizardStepId stepId)
        {
            GotoStep(stepId, true);
        }

        /// <summary>
        /// Affiche l'étape ; keepInHistory faux pour une étape (l'attente) à laquelle « Précédent » ne ramène pas.
        /// </summary>
        public void GotoStep(WizardStepId stepId, bool keepInHistory)
        {
            GotoStep(new WizardStep { Id = stepId, KeepInHistory = keepInHistory });
        }

        public void GotoStep(WizardStep step)
        {
            if (step == null)
            {
                throw new ArgumentNullException(nameof(step));
            }

            if (CurrentStep != null && CurrentStep.KeepInHistory)
            {
                _history.Push(CurrentStep);
            }
            CurrentStep = step;
        }

        public void Next()
        {
            if (AllowNext)
            {
                NextExecuted(this, EventArgs.Empty);
                RefreshVisual();
            }
        }

        /// <summary>
        /// Revient à la dernière étape gardée dans l'historique.
        /// </summary>
        public void Previous()
        {
            if (AllowPrevious)
            {
                CurrentStep = _history.Pop();
                EventHandler afterPrevious = AfterPrevious;
                if (afterPrevious != null)
                {
                    afterPrevious(this, EventArgs.Empty);
                }
            }
        }

        /// <summary>
        /// Demande au module de terminer ; l'assistant s'arrête si le module l'a fait avec succès.
        /// </summary>
        public void Finish()
        {
            if (AllowFinish)
            {
                WizardFinishEventArgs args = new WizardFinishEventArgs();
                FinishExecuted(this, args);
                if (args.Success)
                {
                    Stop();
                }
                else
                {
                    RefreshVisual();
                }
            }
        }

        public void Cancel()
        {
            Cancel(true);
        }

        /// <summary>
        /// Avertit le module de l'annulation ; stop faux laisse au contrôle (déjà en fermeture) le soin de finir.
        /// </summary>
        public void Cancel(bool stop)
        {
            EventHandler<WizardFinishEventArgs> cancelExecuted = CancelExecuted;
            if (cancelExecuted != null)
            {
                cancelExecuted(this, new WizardFinishEventArgs());
            }
            if (stop)
            {
                Stop();
            }
        }

        /// <summary>
        /// Arrête l'assistant : plus aucune action n'est permise et le contrôle est déclaré terminé.
        /// </summary>
        public void Stop()
        {
            IsFinished = true;
            OnPropertyChanged(nameof(IsFinished));
            if (WizardControl != null)
            {
                WizardControl.IsFinished = true;
            }
            RefreshVisual();
        }

        /// <summary>
        /// Relaie l'affichage d'une nouvelle étape par le contrôle.
        /// </summary>
        public void RaiseStepChanged(ValueChangedEventArgs e)
        {
            EventHandler<ValueChangedEventArgs> stepChanged = StepChanged;
            if (stepChanged != null)
            {
                stepChanged(this, e);
            }
        }

        #endregion

        private bool CanExecute(EventHandler<WizardCanExecuteEventArgs> canExecute)
        {
            if (canExecute == null)
            {
                return true;
            }
            WizardCanExecuteEventArgs args = new WizardCanExecuteEventArgs(true);
            canExecute(this, args);
            return args.CanExecute;
        }

        private void RefreshVisual()
        {
            if (WizardControl != null)
            {
                WizardControl.RefreshVisual();
            }
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
