namespace Lanlavik
{
    /// <summary>
    /// Entry of a <see cref="StatesManager"/>: an included state and how many times it was included.
    /// </summary>
    public class StateManager
    {
        private readonly State _state;

        /// <summary>
        /// Initializes a new instance of the <see cref="StateManager"/> class, included once.
        /// </summary>
        /// <param name="state">The included state.</param>
        public StateManager(State state)
        {
            _state = state;
            Count = 1;
        }

        /// <summary>
        /// Gets the included state.
        /// </summary>
        public State State
        {
            get { return _state; }
        }

        /// <summary>
        /// Gets or sets how many times the state is included.
        /// </summary>
        public int Count { get; set; }
    }
}
