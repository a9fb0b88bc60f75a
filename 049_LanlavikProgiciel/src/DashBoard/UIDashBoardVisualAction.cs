using System;
using Lanlavik.ComponentModel;

namespace Lanlavik.Progiciel.DashBoard
{
	/// <summary>
	/// Représentation dans l'UI d'un visuel action.
	/// </summary>
	public class UIDashBoardVisualAction
	{
		/// <summary>
		/// Constructeur par défaut.
		/// </summary>
		public UIDashBoardVisualAction()
		{
		}

		/// <summary>
		/// Constructeur.
		/// </summary>
		public UIDashBoardVisualAction(string messageId, int actionId, string actionTypeId, string arguments, string title, Data.DashBoard.DisplayContext executionContext)
		{
			// The arguments are stored as given, without checks; only Icon is derived.
			MessageId = messageId;
			ActionId = actionId;
			ActionTypeId = actionTypeId;
			Arguments = arguments;
			Title = title;
			ExecutionContext = executionContext;

			// Looks up the action type registered for actionTypeId to copy its icon; when no
			// instance is returned, Icon stays null.
			var ctx = new Lanlavik.ComponentModel.ObjectContext();
			// Description is indexed by actionTypeId, so an unregistered type id fails here as the
			// indexer of Description defines.
			var action = ctx.InstanceFor<UIDashBoardActionBase>(UIDashBoardActionBase.Description[actionTypeId]);
			if (action != null) {
				Icon = action.Icon;
			}
		}

		/// <summary>
		/// Identifiant du message.
		/// </summary>
		public string MessageId { get; set; }

		/// <summary>
		/// Identiant de l'élément de menu.
		/// </summary>
		public int ActionId { get; set; }

		/// <summary>
		/// Type d'élément de menu.
		/// </summary>
		public string ActionTypeId { get; set; }

		/// <summary>
		/// Données spécifiques aux éléments de menu.
		/// </summary>
		public string Arguments { get; set; }

		/// <summary>
		/// Icon.
		/// </summary>
		public string Icon { get; private set; }

		/// <summary>
		/// Titre.
		/// </summary>
		public string Title { get; set; }
		/// <summary>
		/// Contexte d'exécution.
		/// </summary>
		public Data.DashBoard.DisplayContext ExecutionContext { get; set; }
	}
}
