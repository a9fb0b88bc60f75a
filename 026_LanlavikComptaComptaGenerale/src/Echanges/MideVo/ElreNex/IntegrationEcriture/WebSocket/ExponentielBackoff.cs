using System;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.IntegrationEcriture.WebSocket
{
    /// <summary>
    /// Classe utilitaire permettant de calculer un temps d'attente dans une boucle suivant l'algorithme Exponentiel Backoff.
    /// <see href="http://en.wikipedia.org/wiki/Exponential_backoff" />
    /// L'algorithme : calculer 2^a où a est incrémenté à chaque itération.
    /// </summary>
    public class ExponentielBackoff
    {
        private readonly int delaiMilliseconds;
        private readonly int maxDelaiMilliseconds;
        private readonly int maxEssais;
        private int multiplicateur;
        private int nombreEssais;

        /// <summary>
        /// Nombre d'essais effectués.
        /// </summary>
        public int NombreEssais
        {
            get { return nombreEssais; }
        }

        /// <summary>
        /// Constructeur de la classe ExponentielBackoff.
        /// </summary>
        /// <param name="delaiMilliseconds">Délai de base en millisecondes.</param>
        /// <param name="maxDelaiMilliseconds">Délai maximal en millisecondes.</param>
        /// <param name="maxEssais">Le nombre d'essais avant d'atteindre le délai maximal.</param>
        public ExponentielBackoff(int delaiMilliseconds, int maxDelaiMilliseconds, int maxEssais)
        {
            this.delaiMilliseconds = delaiMilliseconds;
            this.maxDelaiMilliseconds = maxDelaiMilliseconds;
            nombreEssais = 0;
            multiplicateur = 1;
            this.maxEssais = maxEssais;
        }

        /// <param name="delaiMilliseconds">Délai de base en millisecondes.</param>
        /// <param name="maxDelaiMilliseconds">Délai maximal en millisecondes.</param>
        /// <remarks>Par défaut, le nombre d'essais maximum est "24".</remarks>
        public ExponentielBackoff(int delaiMilliseconds, int maxDelaiMilliseconds)
            : this(delaiMilliseconds, maxDelaiMilliseconds, 24)
        {
        }

        /// <remarks>Par défaut, le délai de base est d'1 seconde, et le délai max est d'une heure.</remarks>
        public ExponentielBackoff()
            : this(1000, 3600000)
        {
        }

        /// <summary>
        /// Retourne la durée en millisecondes à attendre pour la prochaine itération.
        /// </summary>
        /// <returns>La durée en millisecondes à attendre pour la prochaine itération.</returns>
        public int Delai()
        {
            // Each call counts one attempt and grows the wait, so call it once per retry and never
            // just to read the value.
            nombreEssais++;

            // Incrémentation du multiplicateur à condition que le nombre d'essais n'a pas encore atteint la borne maximale.
            if (nombreEssais < maxEssais)
            {
                multiplicateur++;
            }

            // With a base of 1000 ms the first call gives 1000 * 2^1 = 2000 ms, then 4000, 8000;
            // the base delay alone is never returned.
            double attente = delaiMilliseconds * System.Math.Pow(2, multiplicateur - 1);

            // The double is capped before the cast, because casting a value above int.MaxValue to
            // int does not give a usable result.
            if (attente > int.MaxValue)
            {
                attente = int.MaxValue;
            }

            // The cap applies last: with the defaults the twelfth call would give 4096000 ms, so
            // it returns 3600000.
            return Math.Min((int)attente, maxDelaiMilliseconds);
        }
    }
}
