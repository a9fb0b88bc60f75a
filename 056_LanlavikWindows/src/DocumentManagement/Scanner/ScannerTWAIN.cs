using Lanlavik.Data;
using System;
using System.Globalization;

namespace Lanlavik.Windows.DocumentManagement.Scanner
{
    /// <summary>
    /// Paramètres propres au pilote TWAIN (chargeur, séparation des pages, traitement de l'image), appliqués
    /// seulement quand la source utilise ce pilote.
    /// </summary>
    public class ScannerTWAIN : FreezableBindableObjectBase<ScannerTWAIN>
    {
        #region Private Fields

        /// <summary>
        /// Les valeurs restent nulles tant qu'elles ne sont pas affectées : les accesseurs donnent alors la valeur
        /// par défaut, et ToString ne liste que les valeurs affectées.
        /// </summary>
        private bool? _autoBrightness;
        private bool? _autoDeskew;
        private bool? _autoDiscardBlankPages;
        private bool? _autoFeed;
        private bool? _autoScan;
        private bool? _autoSplitPages;
        #endregion

        #region Properties

        /// <summary>
        /// Retourne ou défini si la luminosité est réglée automatiquement
        /// </summary>
        public bool AutoBrightness
        {
            get
            {
                return _autoBrightness ?? false;
            }
            set
            {
                if (!object.Equals(AutoBrightness, value))
                {
                    CheckIsNotFrozen();
                    _autoBrightness = value;
                    RaisePropertyChanged("AutoBrightness");
                }
            }
        }

        /// <summary>
        /// Retourne ou défini si l'inclinaison du texte de la page scannée est corrigée automatiquement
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
        /// Retourne ou défini si les pages blanches sont écartées automatiquement
        /// </summary>
        public bool AutoDiscardBlankPages
        {
            get
            {
                return _autoDiscardBlankPages ?? false;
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

        /// <summary>
        /// Retourne ou défini si les pages sont prises automatiquement dans le chargeur
        /// </summary>
        public bool AutoFeed
        {
            get
            {
                return _autoFeed ?? true;
            }
            set
            {
                if (!object.Equals(AutoFeed, value))
                {
                    CheckIsNotFrozen();
                    _autoFeed = value;
                    RaisePropertyChanged("AutoFeed");
                }
            }
        }

        /// <summary>
        /// Retourne ou défini si les pages du chargeur sont scannées à la suite
        /// </summary>
        public bool AutoScan
        {
            get
            {
                return _autoScan ?? true;
            }
            set
            {
                if (!object.Equals(AutoScan, value))
                {
                    CheckIsNotFrozen();
                    _autoScan = value;
                    RaisePropertyChanged("AutoScan");
                }
            }
        }

        /// <summary>
        /// Retourne ou défini si chaque page du chargeur produit son propre fichier
        /// </summary>
        public bool AutoSplitPages
        {
            get
            {
                return _autoSplitPages ?? false;
            }
            set
            {
                if (!object.Equals(AutoSplitPages, value))
                {
                    CheckIsNotFrozen();
                    _autoSplitPages = value;
                    RaisePropertyChanged("AutoSplitPages");
                }
            }
        }
        #endregion

        #region Constructor, Assign, To String

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public ScannerTWAIN()
        {
        }

        /// <summary>
        /// Affecte les valeurs de l'objet <paramref name="source"/> à cet objet en cours
        /// </summary>
        /// <param name="source">Objet source à affecter à cet objet en cours</param>
        protected override void Assign(ScannerTWAIN source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            base.Assign(source);

            AutoBrightness = source.AutoBrightness;
            AutoDeskew = source.AutoDeskew;
            AutoDiscardBlankPages = source.AutoDiscardBlankPages;
            AutoFeed = source.AutoFeed;
            AutoScan = source.AutoScan;
            AutoSplitPages = source.AutoSplitPages;
        }

        /// <summary>
        /// Retourne une représentation des paramètres TWAIN dans une chaîne de caractères
        /// </summary>
        /// <returns>Une chaîne de caractères</returns>
        public override string ToString()
        {
            string result = "TWAIN: ";
            if (_autoBrightness.HasValue)
            {
                result += String.Format(CultureInfo.InvariantCulture, "AutoBrightness={0}|", _autoBrightness.Value);
            }
            if (_autoDeskew.HasValue)
            {
                result += String.Format(CultureInfo.InvariantCulture, "AutoDeskew={0}|", _autoDeskew.Value);
            }
            if (_autoDiscardBlankPages.HasValue)
            {
                result += String.Format(CultureInfo.InvariantCulture, "AutoDiscardBlankPages={0}|", _autoDiscardBlankPages.Value);
            }
            if (_autoFeed.HasValue)
            {
                result += String.Format(CultureInfo.InvariantCulture, "AutoFeed={0}|", _autoFeed.Value);
            }
            if (_autoScan.HasValue)
            {
                result += String.Format(CultureInfo.InvariantCulture, "AutoScan={0}|", _autoScan.Value);
            }
            if (_autoSplitPages.HasValue)
            {
                result += String.Format(CultureInfo.InvariantCulture, "AutoSplitPages={0}|", _autoSplitPages.Value);
            }
            return result;
        }
        #endregion
    }
}
