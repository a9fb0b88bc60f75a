using System;
using System.Collections.Generic;

namespace Lanlavik
{
    /// <summary>
    /// Named state, held by StateManager.
    /// </summary>
    /// <remarks>Use to represent re-entrence of actions.</remarks>
    public class State
    {
        /// <summary>
        /// Identity is the Id alone: two State instances whose Ids match ordinally are the same
        /// state.
        /// </summary>
        private readonly string _id;

        /// <summary>
        /// Initializes a new instance of the <see cref="State"/> class.
        /// </summary>
        /// <param name="id">The id.</param>
        public State(string id)
        {
            _id = id;
        }

        /// <summary>
        /// Gets the state name.
        /// </summary>
        public string Id
        {
            get { return _id; }
        }
    }

    /// <summary>
    /// Holds a list of active states.
    /// </summary>
    /// <remarks>Use for to represent re-entrence of actions.</remarks>
    public class StatesManager
    {
        /// <summary>
        /// Holds one entry per distinct Id, together with how many times it was included.
        /// </summary>
        private List<StateManager> _states;

        /// <summary>
        /// Initializes a new instance of the <see cref="StatesManager"/> class. 
        /// Initially there are no states registered.
        /// </summary>
        public StatesManager()
        {
            _states = new List<StateManager>();
        }

        /// <summary>
        /// Checks if a state is active.
        /// </summary>
        /// <param name="state">State to inspect</param>
        /// <returns>true if active, otherwise returns false.</returns>
        public bool IsActive(State state)
        {
            return (GetStateManager(state) != null);
        }

        /// <summary>
        /// Includes a state.
        /// </summary>
        /// <param name="state">state to include.</param>
        /// <returns>An object that excludes the state when disposed.</returns>
        public IDisposable Include(State state)
        {
            var stateManager = GetStateManager(state);
            // The first include adds an entry; later includes of the same Id only raise its Count,
            // so nested entries need as many Exclude calls.
            if (stateManager == null)
            {
                _states.Add(new StateManager(state));
            }
            else
            {
                stateManager.Count++;
            }
            return new StateInclusion(this, state);
        }

        /// <summary>
        /// Excludes its state once, when disposed.
        /// </summary>
        private sealed class StateInclusion : IDisposable
        {
            private StatesManager _owner;
            private readonly State _state;

            public StateInclusion(StatesManager owner, State state)
            {
                _owner = owner;
                _state = state;
            }

            public void Dispose()
            {
                if (_owner != null)
                {
                    _owner.Exclude(_state);
                    _owner = null;
                }
            }
        }

        /// <summary>
        /// Excludes a state
        /// </summary>
        /// <param name="state">State to exclude.</param>
        public void Exclude(State state)
        {
            var stateManager = GetStateManager(state);
            if (stateManager == null)
            {
                // An Exclude without a matching Include throws instead of being ignored.
                throw new InvalidOperationException(string.Format(System.Globalization.CultureInfo.CurrentCulture, "State {0} not found.", state.Id));
            }
            else
            {
                // At a Count of 1 or less the entry is removed and IsActive turns false.
                if (stateManager.Count > 1)
                {
                    stateManager.Count--;
                }
                else
                {
                    _states.Remove(stateManager);
                }
            }
        }

        private StateManager GetStateManager(State state)
        {
            // Linear search; a null state throws NullReferenceException when its Id is read.
            foreach (var s in _states)
            {
                if (string.Equals(s.State.Id, state.Id, StringComparison.Ordinal))
                {
                    return s;
                }
            }
            return null;
        }
    }
}
