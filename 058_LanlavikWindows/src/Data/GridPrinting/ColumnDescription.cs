using System;
using System.Xml.Serialization;

namespace Lanlavik.Windows.Data.GridPrinting
{
    /// <summary>
    /// Classe ColumnDescription permetant d'avoir la description d'impression pour chaque colonnes
    /// </summary>
    public class ColumnDescription
    {
        /// <summary>
        /// Le type d'alignement du text
        /// </summary>
        [XmlElement]
        public Alignment Alignment
        {
            get { return _alignment; }
            set { _alignment = value; }
        }
        /// <summary>
        /// Type de la données de colonne comme DataType
        /// </summary>
        [XmlElement]
        public DataType DataType
        {
            get { return _dataType; }
            set { _dataType = value; }
        }
        /// <summary>
        /// Le format de date à imprimer
        /// </summary>
        [XmlElement]
        public string DisplayFormat
        {
            get { return _displayFormat; }
            set { _displayFormat = value; }
        }
       
        /// <summary>
        /// La largeure de la colonne à imprimer 
        /// </summary>
        [XmlElement]
        public int DisplayWidth
        {
            get { return _displayWidth; }
            set { _displayWidth = value; }
        }
        /// <summary>
        /// La description de l'en-tete de la colonne
        /// </summary>
        [XmlElement]
        public string Header
        {
            get { return _header; }
            set { _header = value; }
        }
        /// <summary>
        /// Le nom de la propriété Binding
        /// </summary>
        [XmlElement]
        public string PropertyName
        {
            get { return _propertyName; }
            set { _propertyName = value; }
        }

        /// <summary>
        /// The fields are serialised through the public properties marked [XmlElement].
        /// </summary>
        Alignment _alignment;
        DataType _dataType;
        string _displayFormat;
        int _displayWidth;
        string _header;
        string _propertyName;
    }
}
