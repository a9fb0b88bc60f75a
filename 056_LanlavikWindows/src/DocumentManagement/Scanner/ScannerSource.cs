using Lanlavik.Data;
using Lanlavik.Data.DocumentManagement.Scanner;
using System;
using System.Globalization;

namespace Lanlavik.Windows.DocumentManagement.Scanner
{
    /// <summary>
    /// Source du scan : le pilote utilisé et l'affichage de ses fenêtres (propriétés avancées, jauge).
    /// </summary>
    public class ScannerSource : FreezableBindableObjectBase<ScannerSource>
    {
        #region Private Fields

        /// <summary>
        /// Les valeurs restent nulles tant qu'elles ne sont pas affectées : les accesseurs donnent alors la valeur
        /// par défaut, et ToString ne liste que les valeurs affectées.
        /// </summary>
        private ScannerDriver? _driver;
        private bool? _showAdvancedProperties;
        private bool? _showGauge;
        #endregion

        #region Properties

        /// <summary>
        /// Retourne ou défini le pilote du scanner (TWAIN par défaut)
        /// </summary>
        public ScannerDriver Driver
        {
            get
            {
                return _driver ?? ScannerDriver.Twain;
            }
            set
            {
                if (!object.Equals(Driver, value))
                {
                    CheckIsNotFrozen();
                    _driver = value;
                    RaisePropertyChanged("Driver");
                }
            }
        }

        /// <summary>
        /// Retourne ou défini si les propriétés avancées du pilote sont affichées avant le scan
        /// </summary>
        public bool ShowAdvancedProperties
        {
            get
            {
                return _showAdvancedProperties ?? false;
            }
            set
            {
                if (!object.Equals(ShowAdvancedProperties, value))
                {
                    CheckIsNotFrozen();
                    _showAdvancedProperties = value;
                    RaisePropertyChanged("ShowAdvancedProperties");
                }
            }
        }

        /// <summary>
        /// Retourne ou défini si la jauge de progression du pilote est affichée pendant le scan
        /// </summary>
        public bool ShowGauge
        {
            get
            {
                return _showGauge ?? true;
            }
            set
            {
                if (!object.Equals(ShowGauge, value))
                {
                    CheckIsNotFrozen();
                    _showGauge = value;
                    RaisePropertyChanged("ShowGauge");
                }
            }
        }
        #endregion

        #region Constructor, Assign, To String

        /// <summary>
        /// Constructeur par défaut
        /// </summary>
        public ScannerSource()
        {
        }

        /// <summary>
        /// Affecte les valeurs de l'objet <paramref name="source"/> à cet objet en cours
        /// </summary>
        /// <param name="source">Objet source à affecter à cet objet en cours</param>
        protected override void Assign(ScannerSource source)
        {
            if (source == null)
            {
                throw new ArgumentNullException("source");
            }
            base.Assign(source);

            Driver = source.Driver;
            ShowAdvancedProperties = source.ShowAdvancedProperties;
            ShowGauge = source.ShowGauge;
        }

        /// <summary>
        /// Retourne une représentation de la source dans une chaîne de caractères
        /// </summary>
        /// <returns>Une chaîne de caractères</returns>
        public override string ToString()
        {
            string result = "Source: ";
            if (_driver.HasValue)
            {
                result += String.Format(CultureInfo.InvariantCulture, "Driver={0}|", _driver.Value);
            }
            if (_showAdvancedProperties.HasValue)
            {
                result += String.Format(CultureInfo.InvariantCulture, "ShowAdvancedProperties={0}|", _showAdvancedProperties.Value);
            }
            if (_showGauge.HasValue)
            {
                result += String.Format(CultureInfo.InvariantCulture, "ShowGauge={0}|", _showGauge.Value);
            }
            return result;
        }
        #endregion
    }
}
