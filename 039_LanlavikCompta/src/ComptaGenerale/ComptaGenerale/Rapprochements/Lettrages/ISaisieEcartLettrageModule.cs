using System;
using Lanlavik.Windows.Lookups;
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages
{
    /// <summary>
    /// Module pour la gestion d'ecarts de lettrage
    /// </summary>
    public interface ISaisieEcartLettrageModule
    {
        /// <summary>
        /// Identifiant exercice sélecionné
        /// </summary>
        System.Nullable<Guid> ExerciceId { get; }
        /// <summary>
        /// Identifiant dossier sélectionné
        /// </summary>
        Guid DossierId { get; }
    }
}
