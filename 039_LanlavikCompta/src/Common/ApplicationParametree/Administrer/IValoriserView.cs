using System;

namespace Lanlavik.Compta.Common.ApplicationParametree.Administrer
{
    /// <summary>
    /// Vue d'un élément de l'arbre de valorisation (catégorie, contenu ou n-uple) : son identifiant et le libellé de sa branche
    /// </summary>
    public interface IValoriserView
    {
        /// <summary>
        /// Libellé de la branche
        /// </summary>
        string LibelleBranche { get; }

        /// <summary>
        /// Identifiant de l'élément
        /// </summary>
        Guid Identifiant { get; }
    }
}
