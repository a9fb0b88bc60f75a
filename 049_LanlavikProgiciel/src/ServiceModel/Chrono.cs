namespace Lanlavik.Progiciel.ServiceModel
{
    using System.Diagnostics;

    /// <summary>
    /// Chronomètre nommé, pour mesurer la durée d'une opération.
    /// </summary>
    public class Chrono
    {
        private readonly Stopwatch _stopwatch = new Stopwatch();

        /// <summary>
        /// Chronomètre de nom <paramref name="name"/>, arrêté
        /// </summary>
        /// <param name="name">Nom du chronomètre</param>
        public Chrono(string name)
        {
            Name = name;
        }

        /// <summary>
        /// Nom du chronomètre
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Durée mesurée, en millisecondes
        /// </summary>
        public long MilliSeconds
        {
            get { return _stopwatch.ElapsedMilliseconds; }
        }

        /// <summary>
        /// Démarre (ou reprend) la mesure
        /// </summary>
        public void Start()
        {
            _stopwatch.Start();
        }

        /// <summary>
        /// Arrête la mesure
        /// </summary>
        public void Stop()
        {
            _stopwatch.Stop();
        }
    }
}
