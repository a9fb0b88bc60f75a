using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;
using Lanlavik;
using Lanlavik.Data;
using Lanlavik.Reflection;
using Lanlavik.Windows;
using Lanlavik.Windows.Host;
using IWBase = Lanlavik.Windows;

namespace Lanlavik.Windows.DocumentManagement.Attachment
{
    /// <summary>
    /// Résultat de la fenêtre AttachmentForm
    /// </summary>
    public class AttachmentResult
    {
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="modifiedItems">Elements modifiés</param>
        /// <param name="savedItems">Elements sauvegardés</param>
        /// <param name="workingDirectory">Répertoire de travail</param>
        public AttachmentResult(IDictionary<string, string> modifiedItems, IList<string> savedItems, string workingDirectory)
        {
            // The dictionary is copied, so later changes to the caller's dictionary do not affect
            // the result; a null argument throws here.
            ModifiedItems = new Dictionary<string, string>(modifiedItems);
            // ReadOnlyCollection wraps the caller's list without copying it, so later changes to
            // that list still show through SavedItems.
            SavedItems = new ReadOnlyCollection<string>(savedItems);
            WorkingDirectory = workingDirectory;
        }

        /// <summary>
        /// Documents modifiés avec leurs chemins source d'origine
        /// </summary>
        public IDictionary<string, string> ModifiedItems
        {
            get;
            private set;
        }

        /// <summary>
        /// Collection des éléments sauvegardés
        /// </summary>
        public ReadOnlyCollection<string> SavedItems
        {
            get;
            private set;
        }

        /// <summary>
        /// Répertoire de travail
        /// </summary>
        public string WorkingDirectory
        {
            get;
            private set;
        }
    }
}
