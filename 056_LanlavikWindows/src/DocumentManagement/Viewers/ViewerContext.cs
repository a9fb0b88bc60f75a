using Lanlavik.Windows.Data;
using System;

namespace Lanlavik.Windows.DocumentManagement.Viewers
{
    /// <summary>
    /// Contexte commun <see cref="ViewerEntity"/>
    /// </summary>
    public class ViewerContext : UIContextBase<ViewerContext>
    {
        #region Poste

        /// <summary>
        /// Chemin complet du fichier à afficher
        /// </summary>
        public string FileName
        {
            get
            {
                return _fileName;
            }
            set
            {
                // The equality test runs before the frozen check, so setting the same path again
                // on a frozen context does not throw and raises no FileName change notification.
                if (!object.Equals(_fileName, value))
                {
                    CheckIsNotFrozen();
                    _fileName = value;
                    RaisePropertyChanged("FileName");
                }
            }
        }
        private string _fileName;
        #endregion

        #region Constructeurs, Assign, ToString

        /// <summary>
        /// Constructeur
        /// </summary>
        public ViewerContext()
            : this(null)
        {
        }

        /// <summary>
        /// Constructeur
        /// </summary>
        public ViewerContext(string fileName)
        {
            FileName = fileName;
        }

        /// <summary>
        /// Affecte toutes les valeurs de cet objet depuis un autre.
        /// Utilisé principalement par la méthode <see cref="FreezableObjectBase.Clone"/>
        /// </summary>
        /// <param name="source"></param>
        protected override void Assign(ViewerContext source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            base.Assign(source);

            // Writes the field directly instead of going through the property, so copying neither
            // runs the frozen check nor raises a FileName change notification.
            _fileName = source.FileName;
        }
        #endregion
    }
}
