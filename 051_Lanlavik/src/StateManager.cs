namespace Lanlavik
{
    /// <summary>
    /// Entrée de <see cref="StatesManager"/> : un état actif et le nombre de fois qu'il a été inclus.
    /// </summary>
    internal class StateManager
    {
        private readonly State _state;

        /// <summary>
        /// Initialise une entrée pour <paramref name="state"/>, incluse une fois.
        /// </summary>
        /// <param name="state">L'état inclus.</param>
        public StateManager(State state)
        {
            _state = state;
            Count = 1;
        }

        /// <summary>
        /// L'état inclus.
        /// </summary>
        public State State
        {
            get { return _state; }
        }

        /// <summary>
        /// Nombre d'inclusions de l'état non encore exclues.
        /// </summary>
        public int Count { get; set; }
    }
}
