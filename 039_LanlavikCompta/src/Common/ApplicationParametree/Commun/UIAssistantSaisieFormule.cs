using System.Collections.Generic;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Entité de l'assistant de saisie de formule : la formule saisie et les fonctions proposées
    /// </summary>
    public class UIAssistantSaisieFormule
    {
        /// <summary>
        /// La formule saisie
        /// </summary>
        public DonneeFormule DonneeFormule { get; set; }

        /// <summary>
        /// Liste des fonctions proposées
        /// </summary>
        public List<Fonction> ListeFonction { get; set; }
    }
}
