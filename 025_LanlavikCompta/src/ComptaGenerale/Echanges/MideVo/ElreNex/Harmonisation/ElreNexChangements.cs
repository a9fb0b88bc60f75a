using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.MideVo.ElreNex.Harmonisation
{
    /// <summary>
    /// Changements d'une liste d'entités envoyés à ElreNex : les entités ajoutées et modifiées en entier,
    /// les entités supprimées par leur seul identifiant.
    /// </summary>
    /// <typeparam name="TConcept">Type des entités.</typeparam>
    public class ElreNexChangements<TConcept>
        where TConcept : IElreNexEntite
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="entitesAjoutees">Entités ajoutées</param>
        /// <param name="entitesModifiees">Entités modifiées</param>
        /// <param name="identifiantsSupprimes">Identifiants des entités supprimées</param>
        public ElreNexChangements(List<TConcept> entitesAjoutees, List<TConcept> entitesModifiees, List<Guid> identifiantsSupprimes)
        {
            EntitesAjoutees = entitesAjoutees;
            EntitesModifiees = entitesModifiees;
            IdentifiantsSupprimes = identifiantsSupprimes;
        }

        /// <summary>
        /// Entités ajoutées.
        /// </summary>
        public List<TConcept> EntitesAjoutees { get; set; }

        /// <summary>
        /// Entités modifiées.
        /// </summary>
        public List<TConcept> EntitesModifiees { get; set; }

        /// <summary>
        /// Identifiants des entités supprimées.
        /// </summary>
        public List<Guid> IdentifiantsSupprimes { get; set; }
    }
}
