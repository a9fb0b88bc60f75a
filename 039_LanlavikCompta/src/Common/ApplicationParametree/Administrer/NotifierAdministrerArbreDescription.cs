/*
 * Holds three lazily created, context-scoped descriptions of UI notifiers used by tree
 * administration. One carries menu-change event data, and two carry selection-id changes, for an
 * added tree and for a selected branch. Each getter builds its description on first access and
 * returns that same instance afterwards. As a result, every caller that resolves a notifier
 * through it shares one description.
 */
using Lanlavik.Compta.Common.ApplicationParametree.Commun;
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
	public static class NotifierAdministrerArbreDescription
	{
		private static ObjectDescription<UINotifier<MenuModifieEventArgs>> _menuModifieNotifierDescription;

		public static ObjectDescription<UINotifier<MenuModifieEventArgs>> MenuModifieNotifierDescription
		{
			get
			{
				if (_menuModifieNotifierDescription == null)
				{
					_menuModifieNotifierDescription = new ObjectDescription<UINotifier<MenuModifieEventArgs>>(ObjectScope.Context);
				}

				return _menuModifieNotifierDescription;
			}
		}

		/// <summary>
		/// The added-tree and selected-branch notifiers share an event type, so only the
		/// description instance tells them apart.
		/// </summary>
		private static ObjectDescription<UINotifier<SelectionIdChangedEventArgs>> _arbreAjouteNotifierDescription;

		public static ObjectDescription<UINotifier<SelectionIdChangedEventArgs>> ArbreAjouteNotifierDescription
		{
			get
			{
				if (_arbreAjouteNotifierDescription == null)
				{
					_arbreAjouteNotifierDescription = new ObjectDescription<UINotifier<SelectionIdChangedEventArgs>>(ObjectScope.Context);
				}

				return _arbreAjouteNotifierDescription;
			}
		}

		private static ObjectDescription<UINotifier<SelectionIdChangedEventArgs>> _brancheIdSelectionneNotifierDescription;

		public static ObjectDescription<UINotifier<SelectionIdChangedEventArgs>> BrancheIdSelectionneNotifierDescription
		{
			get
			{
				if (_brancheIdSelectionneNotifierDescription == null)
				{
					_brancheIdSelectionneNotifierDescription = new ObjectDescription<UINotifier<SelectionIdChangedEventArgs>>(ObjectScope.Context);
				}

				return _brancheIdSelectionneNotifierDescription;
			}
		}
	}
}
