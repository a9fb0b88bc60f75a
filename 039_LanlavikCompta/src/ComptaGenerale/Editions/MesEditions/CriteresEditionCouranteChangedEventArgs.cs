using Lanlavik.Compta.Common;
using Lanlavik.Windows.Data;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Editions.MesEditions
{
    /// <summary>
    /// Arguments de la classe contenant les informations lors du changement des Criteres de l'édition courante.
    /// </summary>
    public class CriteresEditionCouranteChangedEventArgs : EventArgs
    {
        /// <summary>
        /// Permet d'accéder aux anciens critères de l'édition courante.
        /// </summary>
        public string AnciensCriteres { get; private set; }

        /// <summary>
        /// Permet d'accéder aux nouveaux critères de l'édition courante.
        /// </summary>
        public string NouveauxCriteres { get; private set; }

        /// <summary>
        /// Constructeur de la classe.
        /// </summary>
        /// <param name="anciensCriteres">Anciens critères de l'édition courante.</param>
        /// <param name="nouveauxCriteres">Nouveaux critères de l'édition courante.</param>
        public CriteresEditionCouranteChangedEventArgs(String anciensCriteres, string nouveauxCriteres)
        {
            // Both values are stored as given, with no null check or comparison, so a handler may
            // receive null, empty or identical old and new criteria and must test for those cases
            // itself.
            this.AnciensCriteres = anciensCriteres;
            // The setters are private, so the pair stays fixed after construction for every
            // handler.
            this.NouveauxCriteres = nouveauxCriteres;
        }
    }
}
