using System.Windows.Controls;
using Lanlavik.Windows.Controls;
using System;
using System.Windows;
using System.Windows.Threading;
using Lanlavik.Windows.Lookups.Internal.Containers;

namespace Lanlavik.Windows.Host
{
	/// <summary>
	/// Presenter pour afficher un UserControl derrière un Lookup.
	/// Le Lookup est utilisé comme support.
	/// </summary>
	public class UILookupInFormPresenter : UIPresenterBase
	{
		#region Variables

		/// <summary>
		/// Holds the lookup behind the form currently shown; only one form is tracked at a time.
		/// </summary>
		private Lookup _lookup;
		private LookupForm _lookupForm;
		private UILookupContainer _container;

		#endregion

		#region Public function

		/// <summary>
		/// Non-blocking: the form is shown inside the lookup and None comes back at once.
		/// </summary>
		public override DialogResult ShowDialog(UserControl userControl, object param, DialogHostButton buttons)
		{
			InternalShow(userControl, param);
			return DialogResult.None;
		}

		#endregion

		#region Evenement

		/// <summary>
		/// True when no commit is pending; it stops repeated selection changes from queuing several
		/// commits.
		/// </summary>
		private bool _inCommited = true;

		#endregion

		#region Overrides

		protected override bool InternalShow(UserControl userControl, object param)
		{
			// Showing a new form closes the previous container first.
			if (_container != null)
			{
				_container.OnClose();
				_container = null;
			}

			_lookupForm = (userControl as LookupForm);
			// Requires a LookupForm whose Content is a UILookupContainer; anything else throws.
			_container = (UILookupContainer)_lookupForm.Content;
			_lookup = _container.Lookup;

			if (_lookup.SelectedTextPresenter != null)
			{
				_lookup.SelectedTextPresenter.Content = _lookupForm;

				Action takeFocus = () =>
				{
					//On abonne à l'évenement pour gérer le CommitSelection
					//On n'abonne qu'après avoir attribué le Content du Presenter
					//Sinon sélection d'une ligne => Entrée => Fermeture du CommitSelection => Fermeture du Popup
					_lookup.Manager.UncommitedSelectedKeysChanged += new EventHandler<EventArgs>(Manager_UncommitedSelectedKeysChanged);
				};

				// Subscription waits until Render priority so the Enter key that opened the form
				// does not commit and close the popup.
				Dispatcher.CurrentDispatcher.BeginInvoke(takeFocus, DispatcherPriority.Render);

				// Committing is enabled at once, before the deferred subscription runs.
				_lookup.Manager.CanCommit = true;
			}

			return true;
		}

		private void Manager_UncommitedSelectedKeysChanged(object sender, EventArgs e)
		{
			Action commit = () =>
			{
				Lookup.CommitSelectionCommand.Execute(_lookup);

				// After a commit that changed the selection, the pending keys are reset from the
				// committed keys.
				if (_lookup.Manager.SelectionChanged() == true)
				{
					_lookup.Manager.UncommitedSelectedKeys = _lookup.Manager.InitializeSelection(_lookup.Manager.SelectedKeys);
				}

				_lookup.Manager.SynchronizeSelection();

				_inCommited = true;
			};

			//On lance l'action en différé pour exécuter le code lorsque l'Entrée a été traitée sinon le Lookup est fermé immédiatement
			//Bidouille car je ne trouve pas de où mettre le code sinon
			//Sortir de la Lookup (si on a l'évènement Mouse plus fin) ou avoir un EVENT Entrée aurait été plus propre
			if (_inCommited == true)
			{
				_inCommited = false;
				// Deferred to DataBind priority so the Enter keystroke finishes first, otherwise
				// the lookup closes immediately.
				Dispatcher.CurrentDispatcher.BeginInvoke(commit, DispatcherPriority.DataBind);
			}
		}

		protected override bool InternalClose(UserControl userControl)
		{
			// Unsubscribes before disposing so a late selection change cannot commit against a
			// disposed form.
			_lookup.Manager.UncommitedSelectedKeysChanged -= Manager_UncommitedSelectedKeysChanged;

			(userControl as LookupForm).Dispose();
			userControl = null;
			_lookupForm = null;

			return true;
		}

		protected override UIFormBase GetCurrentForm()
		{
			return _lookupForm;
		}

		protected override void SetCurrentForm(UIFormBase form)
		{
			//On ne fait rien car on contrôle pas le Lookup
		}

		public override bool IsShowing(UIFormBase form)
		{
			return form == _lookupForm;
		}

		public override bool IsDialogShowing(UIFormBase form)
		{
			// Forms here are never modal.
			return false;
		}

		#endregion
	}
}
