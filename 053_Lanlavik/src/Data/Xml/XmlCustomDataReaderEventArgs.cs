using System;

namespace Lanlavik.Data.Xml
{
    /// <summary>
    /// Classe représentant les paramètres de l'événement FieldDataRequest.
    /// </summary>
    public class XmlCustomDataReaderEventArgs : EventArgs
    {
        #region properties
        /// <summary>
        /// Valeur courante envoyée par le DataReader.
        /// </summary>
        public object CurrentValue { get; private set; }

        /// <summary>
        /// Valeur renvoyée par le Handler.
        /// </summary>
        public object NewValue { get; set; }
        #endregion

        #region constructors
        /// <summary>
        /// Constructeur
        /// </summary>
        /// <param name="currentValue">La valeur de la cellule.</param>
        public XmlCustomDataReaderEventArgs(object currentValue)
            : base()
        {
            CurrentValue = currentValue;
            NewValue = currentValue;
        }
        #endregion
    }
}
