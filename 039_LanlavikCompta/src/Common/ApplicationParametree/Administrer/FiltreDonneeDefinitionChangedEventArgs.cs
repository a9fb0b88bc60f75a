using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Arguments de l'évènement de changement du filtre des données définitions
    /// </summary>
    public class FiltreDonneeDefinitionChangedEventArgs : WeakEventArgs
    {
        /// <summary>
        /// Le filtre des données définitions
        /// </summary>
        public FiltreDonneeDefinition Entity { get; set; }

        /// <summary>
        /// Vrai si le panneau du filtre est ouvert
        /// </summary>
        public bool? FiltreOuvert { get; set; }
    }
}
