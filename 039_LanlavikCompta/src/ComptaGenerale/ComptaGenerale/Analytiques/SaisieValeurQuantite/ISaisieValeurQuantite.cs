using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.ListeModeleQuantite;
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques.SaisieValeurQuantite
{
    /// <summary>
    /// Exposes the folder, fiscal year and model filter that the value and quantity entry screen
    /// reads from its host.
    /// </summary>
    public interface ISaisieValeurQuantite : IObjectProvider
    {
        /// <summary>
        ///     Contient l'id du dossier
        /// </summary>
        Guid DossierId { get; }

        /// <summary>
        ///     Contient l'id de l'exercice
        /// </summary>
        Guid ExerciceId { get; }

        /// <summary>
        ///     Contient true si la saisie est possible sur l'exercice antérieur
        /// </summary>
        bool EstSaisiePossibleSurExerciceAnterieur { get; }

        /// <summary>
        ///    <para>En mode dynamique, contient le modèle sélectionné (via FrameWork) pour filtrer la liste.</para>
        ///    <para>En mode non dynamique, contient null</para>
        /// </summary>
        ModeleQuantiteUIView FiltreModele { get; }
    }
}
