using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Windows.Input.Primitives;

namespace Lanlavik.Windows.Input
{
    /// <summary>
    /// Class that manage actions 
    /// </summary>
    public class ActionManager
    {

        #region Singleton

        static ActionManager _instance;
        /// <summary>
        /// Current action manager instance
        /// </summary>
        public static ActionManager Instance
        {
            get
            {
                // The instance is created on first read and kept for the life of the process.
                if (_instance == null)
                {
                    _instance = new ActionManager();
                }
                return _instance;
            }
        }
        #endregion

        /// <summary>
        /// Return action linked to the name
        /// </summary>
        /// <param name="name">Name of the sought action</param>
        /// <returns>The action or null if it does not exist</returns>
        public ActionBase GetActionByName(string name)
        {
            ActionBase action = null;
            if (_namedActionDictionnary.ContainsKey(name))
            {
                action = _namedActionDictionnary[name];
            }
            return action;
        }

        /// <summary>
        /// Register a named action
        /// Only one action with the same name is authorized
        /// </summary>
        /// <param name="action">Action that will be register</param>
        internal void RegisterNamedAction(ActionBase action)
        {
            // A null action, or one with a null or empty name, is ignored without error.
            if (action != null && !string.IsNullOrEmpty(action.Name))
            {
                // The old entry is removed first so that a later action with the same name
                // replaces the earlier one instead of clashing on Add.
                if (_namedActionDictionnary.ContainsKey(action.Name))
                {
                    _namedActionDictionnary.Remove(action.Name);
                }
                _namedActionDictionnary.Add(action.Name, action);
            }
        }

        /// <summary>
        /// Register an action in the list of action the app uses
        /// </summary>
        /// <param name="type">Type of the action to create</param>
        public void RegisterActionType(Type type)
        {
            // The type must derive from ActionBase and have a public parameterless constructor, or
            // this throws. Each call creates and keeps a new instance, so registering the same
            // type twice keeps two.
            _listActionApplication.Add((ActionBase)Activator.CreateInstance(type));
        }

        /// <summary>
        /// Register an action
        /// </summary>
        /// <param name="action">action to register</param>
        internal void RegisterAction(Action action)
        {
            // The indexer replaces any action already registered under this id.
            ActionDictionnary[action.ActionId] = action;
            List<ActionSource> listActionChildren = new List<ActionSource>();
            foreach (WeakReference reference in ActionSourceCollection)
            {
                // Collected sources are skipped here; their dead references stay in the
                // collection, since nothing in this class removes them.
                if (reference.IsAlive)
                {
                    ActionSource actionSource = reference.Target as ActionSource;
                    if (actionSource!=null && actionSource.ActionId == action.ActionId)
                    {
                        listActionChildren.Add(actionSource);
                    }
                }
            }
            // Matches are gathered first and linked afterwards, so setting Child happens only
            // after the collection is no longer being enumerated.
            foreach (ActionSource actionSource in listActionChildren)
            {
                actionSource.Child = action;
            }
        }

        /// <summary>
        /// Register an action source
        /// Link the source with its action if it was already registered
        /// </summary>
        /// <param name="source">Source to register</param>
        internal void RegisterSource(ActionSource source)
        {
            // The source is held weakly, so registration does not keep it alive. If its action
            // registers later, RegisterAction makes the link.
            ActionSourceCollection.Add(new WeakReference(source));
            if (ActionDictionnary.ContainsKey(source.ActionId))
            {
                source.Child = ActionDictionnary[source.ActionId];
            }
        }

        /// <summary>
        /// Unregister an action
        /// </summary>
        /// <param name="action">action to unregister</param>
        internal void UnregisterAction(Action action)
        {
            List<ActionSource> listActionChildren = new List<ActionSource>();
            foreach (WeakReference reference in ActionSourceCollection)
            {
                if (reference.IsAlive)
                {
                    ActionSource actionSource = reference.Target as ActionSource;
                    if (actionSource!=null && actionSource.ActionId == action.ActionId)
                    {
                        listActionChildren.Add(actionSource);
                    }
                }
            }
            // Linked sources are cleared before the id is removed. A source that registers
            // afterwards with this id stays unlinked until an action with the id registers again.
            foreach (ActionSource actionSource in listActionChildren)
            {
                actionSource.Child = null;
            }
            ActionDictionnary.Remove(action.ActionId);
        }

        internal void RegisterToolBarTabAction(ToolBarTabAction toolBarTabAction)
        {
            // A later tab action with the same id replaces the earlier one.
            ToolBarTabActionDictionnary[toolBarTabAction.ToolBarActionId] = toolBarTabAction;
        }

        internal void RegisterToolBarTabSource(ToolBarTabActionSource toolBarTabActionSource)
        {
            // Tab sources are not stored, so a source only links if its tab action is already
            // registered. Group and control sources follow the same rule.
            if (ToolBarTabActionDictionnary.ContainsKey(toolBarTabActionSource.ToolBarActionId))
            {
                ToolBarTabAction toolBarTabAction = ToolBarTabActionDictionnary[toolBarTabActionSource.ToolBarActionId];
                toolBarTabActionSource.Child = toolBarTabAction;
            }
        }

        internal void UnregisterToolBarTabAction(string toolBarTabActionId)
        {
            // Sources already linked keep their Child, because only the dictionary entry is
            // removed.
            ToolBarTabActionDictionnary.Remove(toolBarTabActionId);
        }

        internal void RegisterToolBarGroupAction(ToolBarGroupAction toolBarGroupAction)
        {
            // A later group action with the same id replaces the earlier one.
            ToolBarGroupActionDictionnary[toolBarGroupAction.ToolBarActionId] = toolBarGroupAction;
        }

        internal void RegisterToolBarGroupSource(ToolBarGroupActionSource toolBarGroupActionSource)
        {
            if (ToolBarGroupActionDictionnary.ContainsKey(toolBarGroupActionSource.ToolBarActionId))
            {
                ToolBarGroupAction toolBarGroupSource = ToolBarGroupActionDictionnary[toolBarGroupActionSource.ToolBarActionId];
                toolBarGroupActionSource.Child = toolBarGroupSource;
            }
        }

        internal void UnregisterToolBarGroupAction(string toolBarTabActionId)
        {
            ToolBarGroupActionDictionnary.Remove(toolBarTabActionId);
        }

        internal void RegisterToolBarControlAction(ToolBarControlActionBase toolBarControlAction)
        {
            // A later control action with the same id replaces the earlier one.
            ToolBarControlActionDictionnary[toolBarControlAction.ToolBarActionId] = toolBarControlAction;
        }

        internal void RegisterToolBarControlSource(ToolBarControlActionSource toolBarControlActionSource)
        {
            if (ToolBarControlActionDictionnary.ContainsKey(toolBarControlActionSource.ToolBarActionId))
            {
                ToolBarControlActionBase toolBarControlAction = ToolBarControlActionDictionnary[toolBarControlActionSource.ToolBarActionId];
                toolBarControlActionSource.Child = toolBarControlAction;
            }
        }

        internal void UnregisterToolBarControlAction(string toolBarTabActionId)
        {
            ToolBarControlActionDictionnary.Remove(toolBarTabActionId);
        }

        #region Private members

        /// <summary>
        /// Dictionnary that registered by name actions
        /// </summary>
        private WeakDictionary<string, ActionBase> _namedActionDictionnary = new WeakDictionary<string, ActionBase>();
        
        /// <summary>
        /// List that contain all actions the app uses
        /// </summary>
        private List<ActionBase> _listActionApplication = new List<ActionBase>();

        /// <summary>
        /// Dictionnary that registered all actions by their ids
        /// </summary>
        private WeakDictionary<string, Action> ActionDictionnary = new WeakDictionary<string, Action>();

        /// <summary>
        /// Collection that contain all actions sources
        /// </summary>
        private Collection<System.WeakReference> ActionSourceCollection = new Collection<System.WeakReference>();

        /// <summary>
        /// Dictionnary that contain all tool bar tab actions
        /// </summary>
        private Dictionary<string, ToolBarTabAction> ToolBarTabActionDictionnary = new Dictionary<string, ToolBarTabAction>();

        /// <summary>
        /// Dictionnary that contain all tool bar group actions
        /// </summary>
        private Dictionary<string, ToolBarGroupAction> ToolBarGroupActionDictionnary = new Dictionary<string, ToolBarGroupAction>();

        /// <summary>
        /// Dictionnary that contain all tool bar control actions
        /// </summary>
        private Dictionary<string, ToolBarControlActionBase> ToolBarControlActionDictionnary = new Dictionary<string, ToolBarControlActionBase>();
        #endregion
    }
}
