using System;
using System.Windows.Input;
using Lanlavik.Windows.Host;

namespace Lanlavik.Windows
{
	/// <summary>
	/// Service d'attente des applications WPF : curseur d'attente, progression et annulation (touche Échap) des
	/// traitements longs. Les appels à <see cref="Start(WaitOptions, int, string, object)"/> s'imbriquent : seul le
	/// premier définit le titre, le maximum et les options, et l'attente finit au dernier <see cref="Stop"/>.
	/// </summary>
	public class WaitService : IWaitService
	{
		private int _deep;

		private int _maximumStep;

		private int _position;

		private WaitOptions _options;

		private bool _cancelRequested;

		private bool _cancelDisabled;

		/// <summary>
		/// Statut courant du traitement.
		/// </summary>
		public object Status { get; set; }

		/// <summary>
		/// Titre de l'attente.
		/// </summary>
		public string Title { get; set; }

		/// <summary>
		/// Nombre d'étapes du traitement.
		/// </summary>
		public int MaximumStep
		{
			get { return _maximumStep; }
		}

		/// <summary>
		/// Étape courante, bornée à [0, <see cref="MaximumStep"/>].
		/// </summary>
		public int Position
		{
			get { return _position; }
			set { _position = Math.Max(0, _maximumStep > 0 ? Math.Min(value, _maximumStep) : value); }
		}

		/// <summary>
		/// Options de l'attente.
		/// </summary>
		public WaitOptions Options
		{
			get { return _options; }
		}

		/// <summary>
		/// Niveau d'imbrication des attentes en cours.
		/// </summary>
		public int Deep
		{
			get { return _deep; }
		}

		/// <summary>
		/// Indique si une attente est en cours.
		/// </summary>
		public bool Active
		{
			get { return _deep > 0; }
		}

		/// <summary>
		/// Indique si l'utilisateur a demandé l'annulation d'un traitement annulable.
		/// </summary>
		public bool CheckCancel()
		{
			return Active && !_cancelDisabled && (_options & WaitOptions.Cancelable) == WaitOptions.Cancelable && _cancelRequested;
		}

		/// <summary>
		/// Rend le traitement en cours non annulable.
		/// </summary>
		public void DisableCancel()
		{
			_cancelDisabled = true;
		}

		/// <summary>
		/// Retire le curseur d'attente (un appel par appel à <see cref="EnableWaitStatus"/>).
		/// </summary>
		public void DisableWaitStatus()
		{
			UIManager.Instance.DisableWaitStatus();
		}

		/// <summary>
		/// Affiche le curseur d'attente.
		/// </summary>
		public void EnableWaitStatus()
		{
			UIManager.Instance.EnableWaitStatus();
		}

		/// <summary>
		/// Avance de <paramref name="step"/> étapes.
		/// </summary>
		public void Progress(int step)
		{
			Position = _position + step;
		}

		/// <summary>
		/// Avance d'une étape.
		/// </summary>
		public void ProgressOne()
		{
			Progress(1);
		}

		/// <summary>
		/// Va à l'étape <paramref name="step"/>.
		/// </summary>
		public void ProgressTo(int step)
		{
			Position = step;
		}

		/// <summary>
		/// Affiche le curseur d'attente jusqu'au retour du fil d'interface au repos.
		/// </summary>
		public void ShowWaitStatus()
		{
			UIManager.Instance.ShowWaitStatus();
		}

		/// <summary>
		/// Commence une attente.
		/// </summary>
		public void Start(WaitOptions options, int maximumStep, string title, object firstStatus)
		{
			Start(WaitDialogMode.Jauge, options, maximumStep, title, firstStatus);
		}

		/// <summary>
		/// Commence une attente ; le mode d'affichage n'influe que sur la présentation.
		/// </summary>
		public void Start(WaitDialogMode displayMode, WaitOptions options, int maximumStep, string title, object firstStatus)
		{
			if (_deep == 0)
			{
				_options = options;
				_maximumStep = maximumStep;
				_position = 0;
				_cancelRequested = false;
				_cancelDisabled = false;
				Title = title;
				Status = firstStatus;
				InputManager.Current.PostProcessInput += InputManager_PostProcessInput;
			}

			_deep++;
			EnableWaitStatus();
		}

		/// <summary>
		/// Termine une attente.
		/// </summary>
		public void Stop()
		{
			if (_deep == 0)
			{
				return;
			}

			_deep--;
			DisableWaitStatus();
			if (_deep == 0)
			{
				InputManager.Current.PostProcessInput -= InputManager_PostProcessInput;
				_position = _maximumStep;
			}
		}

		/// <summary>
		/// Échap pendant l'attente demande l'annulation.
		/// </summary>
		private void InputManager_PostProcessInput(object sender, ProcessInputEventArgs e)
		{
			KeyEventArgs keyEventArgs = e.StagingItem.Input as KeyEventArgs;
			if (keyEventArgs != null && keyEventArgs.RoutedEvent == Keyboard.KeyDownEvent && keyEventArgs.Key == Key.Escape)
			{
				_cancelRequested = true;
			}
		}
	}
}
