using System.Collections.Generic;

namespace Lanlavik.Windows.DocumentManagement.Attachment
{
    /// <summary>
    /// Contexte de la fenêtre de pièces jointes : les fichiers proposés, l'emplacement où les copier, le dossier de
    /// travail du sélecteur de fichiers et le titre de la fenêtre.
    /// </summary>
    public class AttachmentContext : UIContextBase<AttachmentContext>
    {
        /// <summary>
        /// Contexte vide.
        /// </summary>
        public AttachmentContext()
        {
            FileNameList = new List<string>();
        }

        /// <summary>
        /// Contexte des fichiers spécifiés.
        /// </summary>
        /// <param name="fileNameList">Fichiers proposés.</param>
        /// <param name="outputPath">Emplacement où copier les fichiers joints.</param>
        /// <param name="workingDirectory">Dossier ouvert par le sélecteur de fichiers.</param>
        /// <param name="formTitle">Titre de la fenêtre.</param>
        public AttachmentContext(List<string> fileNameList, string outputPath, string workingDirectory, string formTitle)
        {
            FileNameList = fileNameList ?? new List<string>();
            OutputPath = outputPath;
            WorkingDirectory = workingDirectory;
            FormTitle = formTitle;
        }

        /// <summary>
        /// Fichiers proposés.
        /// </summary>
        public List<string> FileNameList { get; private set; }

        /// <summary>
        /// Emplacement où copier les fichiers joints.
        /// </summary>
        public string OutputPath { get; private set; }

        /// <summary>
        /// Dossier ouvert par le sélecteur de fichiers.
        /// </summary>
        public string WorkingDirectory { get; private set; }

        /// <summary>
        /// Titre de la fenêtre.
        /// </summary>
        public string FormTitle { get; private set; }
    }
}
