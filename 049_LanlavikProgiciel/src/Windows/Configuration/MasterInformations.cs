using System;
using System.IO;
using System.Xml.Serialization;

namespace Lanlavik.Progiciel.Windows.Configuration
{
    /// <summary>
    /// Informations du produit installé (nom commercial, marque, millésime, pays), lues dans le fichier
    /// MasterInformations.xml du répertoire de l'application.
    /// </summary>
    [Serializable]
    [XmlRoot("MasterInformations")]
    public class MasterInformations
    {
        /// <summary>
        /// Nom du fichier des informations du produit.
        /// </summary>
        public const string FileName = "MasterInformations.xml";

        /// <summary>
        /// Nom commercial de l'application.
        /// </summary>
        public string ApplicationName { get; set; }

        /// <summary>
        /// Marque du produit : de 1 à 99 pour un produit en marque blanche, 0 sinon.
        /// </summary>
        public short Tag { get; set; }

        /// <summary>
        /// Millésime du produit.
        /// </summary>
        public int Millesime { get; set; }

        /// <summary>
        /// Code du pays ciblé par le produit.
        /// </summary>
        public string CountryCode { get; set; }

        /// <summary>
        /// Lit les informations du produit dans le répertoire donné ; un fichier absent donne des informations vides.
        /// </summary>
        public static MasterInformations Load(string directory)
        {
            string path = Path.Combine(directory ?? string.Empty, FileName);
            if (!File.Exists(path))
            {
                return new MasterInformations();
            }

            XmlSerializer serializer = new XmlSerializer(typeof(MasterInformations));
            using (FileStream stream = File.OpenRead(path))
            {
                return (MasterInformations)serializer.Deserialize(stream);
            }
        }
    }
}
