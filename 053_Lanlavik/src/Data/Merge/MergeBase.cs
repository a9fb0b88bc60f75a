using System;
using System.IO;
using Lanlavik.IO;

namespace Lanlavik.Data.Merge
{
    /// <summary>
    /// Classe de base permettant de réaliser un publipostage programatique 
    /// </summary>
    public abstract class MergeBase : DisposableBase
    {
        /// <summary>
        /// Vérifie si le Logiciel est installé sur la machine
        /// </summary>
        /// <returns>Etat du logiciel</returns>
        public abstract bool IsInstalled();

        /// <summary>
        /// Méthode permettant de réaliser la fusion d'un document modèle et d'une source de données
        /// </summary>
        /// <param name="modelDocumentPath">le fichier qui constitue notre fichier document modèle</param>
        /// <param name="dataSourceDocumentPath">le fichier qui constitue notre source de données</param>
        /// <param name="businessResult">Erreur à remonter à l'utilisateur et Etat du traitement</param>
        public void Merge(string modelDocumentPath, string dataSourceDocumentPath, out BusinessResult businessResult)
        {
            businessResult = new BusinessResult();

            CheckParameters(modelDocumentPath, dataSourceDocumentPath);

            InternalMerge(modelDocumentPath, dataSourceDocumentPath, businessResult);
        }

        public void EditModel(string modelDocumentPath, string dataSourceDocumentPath, out BusinessResult businessResult)
        {
            businessResult = new BusinessResult();

            CheckParameters(modelDocumentPath, dataSourceDocumentPath);

            InternalEditModel(modelDocumentPath, dataSourceDocumentPath, businessResult);
        }

        private void CheckParameters(string modelDocumentPath, string dataSourceDocumentPath)
        {
            if (!IsInstalled())
            {
                throw new SoftwareNotInstalledException("The wordprocessing executable was not found.");
            }

            if (string.IsNullOrEmpty(modelDocumentPath))
            {
                throw new ArgumentException("The argument cannot be null or empty.", "modelDocumentPath");
            }

            if (string.IsNullOrEmpty(dataSourceDocumentPath))
            {
                throw new ArgumentException("The argument cannot be null or empty.", "dataSourceDocumentPath");
            }

            if (!File.Exists(modelDocumentPath))
            {
                throw new FileNotFoundException("The model document was not found.", modelDocumentPath);
            }

            if (!File.Exists(dataSourceDocumentPath))
            {
                throw new FileNotFoundException("The datasource document was not found.", dataSourceDocumentPath);
            }
        }

        /// <summary>
        /// Méthode implémenté permetant de réaliser une fusion
        /// </summary>
        /// <param name="modelDocumentPath">le fichier qui constitue notre fichier document modèle</param>
        /// <param name="dataSourceDocumentPath">le fichier qui constitue notre source de données</param>
        /// <param name="businessResult">Erreur à remonter à l'utilisateur et Etat du traitement</param>
        protected virtual void InternalMerge(string modelDocumentPath, string dataSourceDocumentPath, BusinessResult businessResult) { }

        protected virtual void InternalEditModel(string modelDocumentPath, string dataSourceDocumentPath, BusinessResult businessResult) { }

        /// <summary>
        /// Ferme tout ce qui à trait avec l'application
        /// </summary>
        public virtual void Quit() { }
        
        /// <summary>
        /// Ferme tout ce qui à trait avec l'application
        /// </summary>
        public virtual void Quit(bool? saveChanges) { }

        /// <summary>
        /// Méthode permettant de réaliser l'impression d'un publipostage
        /// </summary>
        /// <param name="printerName">Nom de l'imprimante</param>
        /// <param name="businessResult">Erreur à remonter à l'utilisateur et Etat du traitement</param>
        public void Print(string printerName, out BusinessResult businessResult)
        {
            businessResult = new BusinessResult();

            InternalPrint(printerName, businessResult);
        }

        /// <summary>
        /// Méthode implémenté permettant d'imprimer un publipostage 
        /// </summary>
        /// <param name="printerName">Nom de l'imprimante</param>
        /// <param name="businessResult">Erreur à remonter à l'utilisateur et Etat du traitement</param>
        protected virtual void InternalPrint(string printerName, BusinessResult businessResult) { }
    }
}
