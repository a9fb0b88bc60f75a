using Lanlavik.Progiciel.Windows;
using Lanlavik.Rights;
using Lanlavik.Windows.Rights;
using System.Windows;
using System.IO;

namespace Lanlavik.Compta.ComptaGenerale.Common.Tools
{
    /// <summary>
    /// Describes a help video by file name; it is shown only when that file exists under the
    /// application's videos folder.
    /// </summary>
    public class Video
    {
        #region Constructeurs

        /// <summary>
        /// Constructeur par défaut de la classe <see cref="Video"/>.
        /// </summary>
        public Video()
        {
            this.NomFichier = string.Empty;
            this.InfoBulle = null;
        }

        #endregion

        #region Properties

        public string NomFichier { get; set; }

        public string InfoBulle { get; set; }

        /// <summary>
        /// Derived on every read, so a file added or removed on disk changes the result without
        /// resetting NomFichier.
        /// </summary>
        public RightType RightType
        {
            get { return RightTypeHelper.VisibilityToRightType(this.VerifierValide()); }
        }

        public Visibility Visibility
        {
            // Any right other than None makes the video visible; a missing or unnamed file
            // collapses it.
            get { return RightType == RightType.None ? Visibility.Collapsed : Visibility.Visible; }
        }

        #endregion

        #region Méthodes privées

        /// <summary>
        /// Vérifier si la video est valide.
        /// </summary>
        /// <returns><c>true</c> si le fichier video existe.</returns>
        private bool VerifierValide()
        {
            // The empty check comes first so an unset name never reaches the file system;
            // NomFichier is empty by default.
            return !string.IsNullOrEmpty(this.NomFichier) && File.Exists(this.NomFichierComplet());
        }

        /// <summary>
        /// Retourner le nom complet du fichier video.
        /// </summary>
        /// <returns>Le nom complet du fichier.</returns>
        private string NomFichierComplet()
        {
            return Path.Combine(Lanlavik.Progiciel.Windows.Application.Current.VideosPath, this.NomFichier);
        }
        #endregion
    }
}
