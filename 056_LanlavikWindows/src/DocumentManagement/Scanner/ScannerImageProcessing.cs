using Lanlavik.Data;
using Lanlavik.Data.Internal;
using Lanlavik.Resources;
using System;
using System.Globalization;

namespace Lanlavik.Windows.DocumentManagement.Scanner
{
    /// <summary>
    /// Paramétres spécifiques pour le <see cref="ScannerConfiguration"/>
    /// </summary>
    public class ScannerImageProcessing : FreezableBindableObjectBase<ScannerImageProcessing>
    {
        #region Private Fields
        
        /// <summary>
        /// The fields are nullable so "never set" is kept apart from an explicit value. The getters
        /// substitute a default, and ToString lists only values that were set explicitly.
        /// </summary>
        private bool? _autoCropBorders;
        private bool? _autoDeskew;
        private bool? _autoDiscardBlankPages;
        #endregion

        #region Properties

        /// <summary>
        /// Retourne ou défini si le paramétrage sépcifique est effectif (recadrage automatique des bordures de la page scannée)
        /// </summary>
        public bool AutoCropBorders
        {
            get
            {
                return _autoCropBorders ?? false;
            }
            set
            {
                // The comparison is against the effective value. Setting false on an unset
                // AutoCropBorders changes nothing and leaves the field null.
                if (!object.Equals(AutoCropBorders, value))
                {
                    CheckIsNotFrozen();
                    _autoCropBorders = value;
                    RaisePropertyChanged("AutoCropBorders");
                }
            }
        }

        /// <summary>
        /// Retourne ou défini si le paramétrage sépcifique est effectif (correction automatique de l'inclinaison du texte de la page scannée)
        /// </summary>
        public bool AutoDeskew
        {
            get
            {
                return _autoDeskew ?? false;
            }
            set
            {
                if (!object.Equals(AutoDeskew, value))
                {
                    CheckIsNotFrozen();
                    _autoDeskew = value;
                    RaisePropertyChanged("AutoDeskew");
                }
            }
        }

        /// <summary>
        /// Retourne ou défini si le paramétrage sépcifique est effectif (les pages à contenu vierge ne seront pas fournies dans le ou les documents générés)
        /// </summary>
        public bool AutoDiscardBlankPages
        {
            get
            {
                // Unlike the other two settings, this one defaults to true, so blank pages are
                // discarded unless they are explicitly turned off.
                return _autoDiscardBlankPages ?? true;
            }
            set
            {
                if (!object.Equals(AutoDiscardBlankPages, value))
                {
                    CheckIsNotFrozen();
                    _autoDiscardBlankPages = value;
                    RaisePropertyChanged("AutoDiscardBlankPages");
                }
            }
        }
        #endregion

        #region Constructor, Assign, To String

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public ScannerImageProcessing()
        {
        }

        /// <summary>
        /// Affecte les valeurs de l'objet <paramref name="source"/> à cet objet en cours
        /// </summary>
        /// <param name="source">Objet source à affecter à cet objet en cours</param>
        protected override void Assign(ScannerImageProcessing source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            base.Assign(source);

            // Copying goes through the setters, so the frozen check and notifications apply. An
            // unset source field reads as its default, so the target stays unset only if it was
            // also at that default. For example, a target with AutoDeskew true becomes explicitly
            // false.
            AutoCropBorders = source.AutoCropBorders;
            AutoDeskew = source.AutoDeskew;
            AutoDiscardBlankPages = source.AutoDiscardBlankPages;
        }

        /// <summary>
        /// Retourne une représentation de la configuration d'image processing dans une chaîne de caractères
        /// </summary>
        /// <returns>Une chaîne de caractères</returns>
        public override string ToString()
        {
            // C'est fait en dur et pas dans les ressources volontairement
            string result = "ImageProcessing: ";
            // With only AutoDeskew set to true, the result is "ImageProcessing: AutoDeskew=True|".
            // The trailing separator is kept, and with no value set only the prefix remains.
            if (_autoCropBorders.HasValue)
            {
                result += String.Format(CultureInfo.InvariantCulture, "AutoCropBorders={0}|", _autoCropBorders.Value);
            }
            if (_autoDeskew.HasValue)
            {
                result += String.Format(CultureInfo.InvariantCulture, "AutoDeskew={0}|", _autoDeskew.Value);
            }
            if (_autoDiscardBlankPages.HasValue)
            {
                result += String.Format(CultureInfo.InvariantCulture, "AutoDiscardBlankPages={0}|", _autoDiscardBlankPages.Value);
            }
            return result;
        }
        #endregion
    }
}
