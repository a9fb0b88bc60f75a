using System;
using System.Collections.Generic;
using System.Linq;
using Lanlavik.Data.Input;

namespace Lanlavik.Windows.Input
{
	/// <summary>
	/// Classe de statistiques d'utilisation des actions principalement utilisées dans les onglets du ruban.
	/// </summary>
	public static class RibbonHelper
	{
		/// <summary>
		/// Initialise ou retourne la valeur de l'attribut indiquant si on active ou non le suivi des actions 
		/// statistiques.
		/// </summary>
		public static bool ActivateTracing
		{
			// Nothing shown here reads this flag; RecordExecutedAction records regardless of it.
			get { return _activatedTracing; }
			set
			{
				_activatedTracing = value;
			}
		}

		/// <summary>
		/// Enregistre les statistiques d'usages d'une action.
		/// </summary>
		/// <param name="actionId">Identifiant d'action ou de taskInfo enregistré dans le ruban.</param>
		public static void RecordExecutedAction(string actionId)
		{
			// Records are keyed by action id; a null id makes the dictionary throw.
			ActionUseData au;
			if (!_actionsCollection.TryGetValue(actionId, out au))
			{
				au = new ActionUseData() { Id = actionId };
				_actionsCollection.Add(actionId, au);
			}
			au.NbExecuted++;
			// Local time is stored, so GetLastActions orders by local clock.
			au.LastDate = DateTime.Now;
		}

		/// <summary>
		/// Chargement de l'ensemble des statistiques.
		/// </summary>
		/// <param name="listAction">Collection d'<see cref="ActionUseData" />.</param>
		public static void LoadActions(List<ActionUseData> listAction)
		{
			if (listAction != null && listAction.Count > 0)
			{
				foreach (ActionUseData item in listAction)
				{
					// Add throws on an id already present, so loading twice without
					// ClearActionRecords fails on the first duplicate.
					_actionsCollection.Add(item.Id, item);
				}
			}
		}

		/// <summary>
		/// Retourne toutes les actions utillisées dans le ruban.
		/// </summary>
		/// <returns>Ensemble des usages des actions.</returns>
		public static IEnumerable<ActionUseData> GetAllUsedActions()
		{
			return _actionsCollection.Values.AsEnumerable();
		}

		/// <summary>
		/// Retourne les actions les plus récentes.
		/// </summary>
		/// <param name="nbActions">Nombre d'actions attendues.</param>
		/// <returns>Ensemble des usages des actions les plus récentes.</returns>
		public static IEnumerable<ActionUseData> GetLastActions(int nbActions)
		{
			// A negative or zero count yields an empty sequence; ties keep dictionary order.
			return _actionsCollection.Values.OrderByDescending(item => item.LastDate).Take(nbActions);
		}

		/// <summary>
		/// Retourne les actions les plus utilisées.
		/// </summary>
		/// <param name="nbActions">Nombre d'actions attendues.</param>
		/// <returns>Ensemble des usages des actions les plus utilisées.</returns>
		public static IEnumerable<ActionUseData> GetMostUsedActions(int nbActions)
		{
			return _actionsCollection.Values.OrderByDescending(item => item.NbExecuted).Take(nbActions);
		}

		/// <summary>
		/// Supprime l'ensemble des historiques des actions utilisées.
		/// </summary>
		public static void ClearActionRecords()
		{
			_actionsCollection.Clear();
		}

		private static bool _activatedTracing = false;

		/// <summary>
		/// The dictionary is not synchronized, so all access is expected on one thread.
		/// </summary>
		private static Dictionary<string, ActionUseData> _actionsCollection = new Dictionary<string, ActionUseData>();
	}
}
