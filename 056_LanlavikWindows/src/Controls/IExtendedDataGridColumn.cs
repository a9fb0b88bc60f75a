using System;
using System.Collections.ObjectModel;
using System.Windows.Data;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Colonne d'un <see cref="ExtendedDataGrid"/> : propriétés communes à toutes les colonnes étendues.
    /// </summary>
    public interface IExtendedDataGridColumn
    {
        /// <summary>
        /// Nom de la colonne.
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Libellé long de la colonne.
        /// </summary>
        string LongHeader { get; }

        /// <summary>
        /// En-tête affiché de la colonne.
        /// </summary>
        object DisplayHeader { get; set; }

        /// <summary>
        /// Contenu de l'en-tête copié dans le presse-papiers.
        /// </summary>
        object ClipboardHeaderContent { get; }

        /// <summary>
        /// Info-bulle de la colonne.
        /// </summary>
        object ToolTip { get; }

        /// <summary>
        /// Indique si l'utilisateur peut trier sur la colonne.
        /// </summary>
        bool CanUserSort { get; set; }

        /// <summary>
        /// Indique si l'utilisateur peut grouper sur la colonne.
        /// </summary>
        bool CanUserGroup { get; }

        /// <summary>
        /// Indique si l'utilisateur peut afficher la colonne.
        /// </summary>
        bool CanUserDisplay { get; }

        /// <summary>
        /// Indique si le contenu de la colonne est copié dans le presse-papiers.
        /// </summary>
        bool CanCopyClipboard { get; }

        /// <summary>
        /// Indique si la colonne est figée en lecture seule.
        /// </summary>
        bool IsFrozenReadOnly { get; }

        /// <summary>
        /// Indique si la colonne est un arrêt de tabulation.
        /// </summary>
        bool IsColumnTabStop { get; }

        /// <summary>
        /// Indique si la saisie de la colonne est obligatoire.
        /// </summary>
        bool IsRequired { get; }

        /// <summary>
        /// Indique si la colonne est marquée comme obligatoire.
        /// </summary>
        bool IsMarkedAsRequired { get; }

        /// <summary>
        /// Liaison surchargeant les droits des cellules.
        /// </summary>
        BindingBase CellOverrideRightTypeBinding { get; }

        /// <summary>
        /// Cellules générées pour la colonne (références faibles).
        /// </summary>
        Collection<WeakReference> Cells { get; }
    }
}
