using Lanlavik.Data;
using Lanlavik.Data.IO;
using System;
using System.Globalization;
using System.IO;

namespace Lanlavik.Windows.DocumentManagement.Scanner
{
    /// <summary>
    /// Sortie du scan : le dossier où le fichier produit est écrit.
    /// </summary>
    public class ScannerOutput : FreezableBindableObjectBase<ScannerOutput>
    {
        #region Private Fields

        /// <summary>
        /// Nul tant qu'il n'est pas affecté : le dossier temporaire de l'utilisateur est alors utilisé.
        /// </summary>
        private string _path;
        #endregion

        #region Properties

        /// <summary>
        /// Retourne ou défini le dossier où le fichier scanné est écrit
        /// </summary>
        public string Path
        {
            get
            {
                return _path ?? System.IO.Path.GetTempPath();
            }
            set
            {
                if (!string.Equals(Path, value, StringComparison.Ordinal))
                {
                    CheckIsNotFrozen();
                    _path = value;
                    RaisePropertyChanged("Path");
                }
            }
        }
        #endregion

        #region Methods

        /// <summary>
        /// Donne le nom complet du fichier à produire : un nom daté dans le dossier de sortie (créé au besoin), indexé
        /// si ce nom est déjà pris.
        /// </summary>
        /// <returns>Le nom complet du fichier, ou les erreurs de création du dossier</returns>
        public BusinessResult<string> EvaluateFullFileName()
        {
            BusinessResult<string> result = new BusinessResult<string>();
            string path = Path;
            BusinessResult resultDirectory = DirectoryInfoHelper.CreateDirectory(path);
            result.Merge(resultDirectory);
            if (resultDirectory.IsSuccess)
            {
                string fileName = string.Format(CultureInfo.InvariantCulture, "Scan_{0:yyyyMMdd_HHmmss}.pdf", DateTime.Now);
                FileInfo fileInfo = new FileInfo(System.IO.Path.Combine(path, fileName));
                if (fileInfo.Exists)
                {
                    BusinessResult<FileInfo> resultIndexed = FileInfoHelper.GetNewIndexedFileName(fileInfo);
                    result.Merge(resultIndexed);
                    fileInfo = resultIndexed.Value;
                }
                if (result.IsSuccess && fileInfo != null)
                {
                    result.Value = fileInfo.FullName;
                }
            }
            return result;
        }
        #endregion

        #region Constructor, Assign, To String

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public ScannerOutput()
        {
        }

        /// <summary>
        /// Affecte les valeurs de l'objet <paramref name="source"/> à cet objet en cours
        /// </summary>
        /// <param name="source">Objet source à affecter à cet objet en cours</param>
        protected override void Assign(ScannerOutput source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            base.Assign(source);

            Path = source.Path;
        }

        /// <summary>
        /// Retourne une représentation de la sortie dans une chaîne de caractères
        /// </summary>
        /// <returns>Une chaîne de caractères</returns>
        public override string ToString()
        {
            string result = "Output: ";
            if (_path != null)
            {
                result += String.Format(CultureInfo.InvariantCulture, "Path={0}|", _path);
            }
            return result;
        }
        #endregion
    }
}
