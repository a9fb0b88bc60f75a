using System;
using Lanlavik.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages.SaisieParamActivite;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.Parametrages
{
    /// <summary>
    /// Module de saisie du paramétrage des activités, tel que ses vues le lisent.
    /// </summary>
    public interface ISaisieParamActivite : IObjectProvider
    {
        /// <summary>
        /// Dossier de la saisie.
        /// </summary>
        Guid DossierId { get; }

        /// <summary>
        /// Exercice de la saisie.
        /// </summary>
        Guid ExerciceId { get; }

        /// <summary>
        /// Axe choisi dans le filtre.
        /// </summary>
        AxeView FiltreAxe { get; }
    }
}
