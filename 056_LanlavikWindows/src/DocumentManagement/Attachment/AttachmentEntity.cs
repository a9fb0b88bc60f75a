using System;
using Lanlavik.Data;

namespace Lanlavik.Windows.DocumentManagement.Attachment
{
    /// <summary>
    /// Pièce jointe : le fichier joint (nom complet, nom sans chemin, extension, dossier de sortie),
    /// le fichier d'origine et le mode d'ajout (parcourir, copier, déplacer, numériser).
    /// </summary>
    [Serializable]
    public class AttachmentEntity
    {
        /// <summary>
        /// Extension du fichier joint (avec le point).
        /// </summary>
        public string Extension { get; set; }

        /// <summary>
        /// Nom complet du fichier joint.
        /// </summary>
        public string FullName { get; set; }

        /// <summary>
        /// Mode d'ajout de la pièce jointe.
        /// </summary>
        public AttachmentMode Mode { get; set; }

        /// <summary>
        /// Nom complet du fichier d'origine.
        /// </summary>
        public string OriginalFullName { get; set; }

        /// <summary>
        /// Nom du fichier (sans chemin) avant le premier renommage ; null s'il n'a pas été renommé.
        /// </summary>
        public string OriginalSafeFileName { get; set; }

        /// <summary>
        /// Dossier du fichier joint.
        /// </summary>
        public string OutputPath { get; set; }

        /// <summary>
        /// Nom du fichier joint, sans chemin.
        /// </summary>
        public string SafeFileName { get; set; }

        /// <summary>
        /// Copie profonde de la pièce jointe.
        /// </summary>
        public AttachmentEntity DeepCopy()
        {
            return CloneableManager.DeepCopy(this);
        }
    }
}
