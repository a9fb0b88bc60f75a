using System;

using Lanlavik.Compta.Common;

namespace Lanlavik.Compta.ComptaGenerale.Periodes.Exercices
{
    /// <summary>
    /// Arguments pour l'évènement qui change l'état d'un processus.
    /// </summary>
    public class ClotureEtatProcessusEventArgs : EventArgs
    {        
        /// <summary>
        /// Constructeur.
        /// </summary>
        /// <param name="etatProcessus">Etat du processus</param>
        public ClotureEtatProcessusEventArgs(ClotureEtatProcessus etatProcessus)
        {            
            // The value is fixed at construction and only readable afterwards, so a handler always
            // sees the state that was raised.
            EtatProcessus = etatProcessus;
        }

        /// <summary>
        /// Obtient l'état du processus.
        /// </summary>
        public ClotureEtatProcessus EtatProcessus { get; private set; }
    }
}
