using System;
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    /// <summary>
    /// Module de saisie des modèles de quantités, tel que ses vues le lisent.
    /// </summary>
    public interface ISaisieParamModeleQuantite : IObjectProvider
    {
        /// <summary>
        /// Dossier de la saisie.
        /// </summary>
        Guid DossierId { get; }

        /// <summary>
        /// Exercice de la saisie.
        /// </summary>
        Guid ExerciceId { get; }
    }
}
