using System;
using System.Collections.Generic;

namespace Lanlavik.Windows.Controls.Web
{
    /// <summary>
    /// Contient les informations écrites par du code javascript injecté à exécuter dans l'application managée.
    /// </summary>
    public class ExecuteToManagedWorldEventArgs : EventArgs
    {
        /// <summary>
        /// Commande à exécuter
        /// </summary>
        public string Command { get; set; }

        /// <summary>
        /// Arguments de la commande à exécuter
        /// </summary>
        public List<string> Arguments { get; set; }
        
        /// <summary>
        /// Resultat de l'execution de la commande.
        /// Doit être initialisé par l'exécutant du code de la commande
        /// </summary>
        public string Result { get; set; }
    }
}
