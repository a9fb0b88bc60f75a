using System;
using System.Runtime.Serialization;
using System.Text;
using System.IO;
using System.Xml;


namespace Lanlavik.Runtime.InteropServices.Serialization
{
    /// <summary>
    /// Facilities permettant lie au SOAP de manager les sérialization des parametres ref et out, dans les fonctions distantes
    /// </summary>
    public static class SoapFormater
    {
        private const string ELEMENT_BellatroInterop = "BellatroInterop";
        private const string VERSION = "1";
        private const string ELEMENT_InfosInterop = "InfosInterop";
        private const string ELEMENT_DATA = "Data";

        /// <summary>
        /// Sérialise un objet ou une collection d'objets
        /// </summary>
        /// <param name="valueToSerialize">Objet à solialiser</param>
        /// <returns>Le resultat est l'objet sérialisé</returns>
        public static string Serialize(object valueToSerialize)
        {
            string xml = string.Empty;
            MemoryStream xmlStream = null;
            MemoryStream memoryStreamExtract = null;

            try
            {
                xmlStream = new MemoryStream();
                try
                {
                    memoryStreamExtract = new MemoryStream();

                    var settings = new XmlWriterSettings();
                    settings.Encoding = System.Text.Encoding.UTF8;
                    settings.Indent = true;
                    settings.CheckCharacters = false;

                    using (XmlWriter xmlWriter = XmlWriter.Create(xmlStream, settings))
                    {
                        xmlWriter.WriteStartDocument(false);
                        xmlWriter.WriteStartElement(ELEMENT_BellatroInterop);
                        xmlWriter.WriteStartElement(ELEMENT_InfosInterop);
                        xmlWriter.WriteAttributeString("Type", valueToSerialize.GetType().Namespace);
                        xmlWriter.WriteEndElement();//Infos
                        xmlWriter.WriteStartElement(ELEMENT_DATA);

                        System.Runtime.Serialization.DataContractSerializer Dcs = new DataContractSerializer(valueToSerialize.GetType());

                        Dcs.WriteObject(xmlWriter, valueToSerialize);

                        xmlWriter.WriteEndElement();//Data
                        xmlWriter.WriteEndElement();//BellatroInterope
                        xmlWriter.WriteEndDocument();
                        xmlWriter.Flush();

                        xmlStream.Position = 0;

                        Lanlavik.IO.StreamHelper.CopyStream(xmlStream, memoryStreamExtract);
                        xmlStream = null;
                    }

                    memoryStreamExtract.Position = 0;
                    using (var sr = new StreamReader(memoryStreamExtract))
                    {
                        memoryStreamExtract = null;
                        xml = sr.ReadToEnd();
                        xml = ReplaceEof(xml);
                    }
                }
                finally
                {
                    memoryStreamExtract?.Dispose();
                }
            }
            finally
            {
                xmlStream?.Dispose();
            }

            return xml;
        }

        /// <summary>
        /// Sérialise un objet ou une collection d'objets
        /// </summary>
        /// <param name="valueToSerialize">Objet à solialiser</param>
        /// <param name="outputFileName">Fichier de sortie, contenant l'objet sérialisé</param>
        public static void Serialize(object valueToSerialize, string outputFileName)
        {
            string xml = string.Empty;
            xml = Serialize(valueToSerialize);

            System.IO.File.WriteAllText(outputFileName, xml);
        }

        /// <summary>
        /// Sérialise un objet ou une collection d'objets dans un Stream
        /// </summary>
        /// <param name="valueToSerialize">Objet à solialiser</param>
        /// <param name="serializationStream">Stream en sortie, contenant l'objet sérialisé</param>
        public static void Serialize(object valueToSerialize, System.IO.Stream serializationStream)
        {
            string xml = string.Empty;
            xml = Serialize(valueToSerialize);

            serializationStream.Position = 0;
            using (MemoryStream memoryStream = new MemoryStream())
            {
                byte[] xmlByte = System.Text.Encoding.UTF8.GetBytes(xml);
                memoryStream.Write(xmlByte, 0, xmlByte.Length);
                memoryStream.WriteTo(serializationStream);
            }
        }

        /// <summary>
        /// Comme le fluxXML est concupiscent, il ajoute parfois le caractere "fin de donnée" au flux, ce qui pose problème au décodage du flux
        /// </summary>
        /// <param name="fluxXML"></param>
        /// <returns></returns>
        private static string ReplaceEof(string fluxXML)
        {
            return fluxXML.Replace("&#x0;", string.Empty);
        }

        /// <summary>
        /// Retourne un type specifier contenu dans les infos du xml fonction interop
        /// </summary>
        /// <typeparam name="T">Type de retour</typeparam>
        /// <param name="xmlReader">Xml du fonction interop</param>
        /// <returns>Objet demandé</returns>
        private static T Deserialize<T>(XmlTextReader xmlReader)
        {
            // On passe l'attribut namespace à false pour éviter un blocage dans le XML Reader
            xmlReader.Namespaces = false;
            xmlReader.XmlResolver = null;

            xmlReader.ReadStartElement(ELEMENT_BellatroInterop);

            if (xmlReader.ReadToFollowing(ELEMENT_DATA))
            {
                xmlReader.Read();
                T dataSerialized;
                var reader = new System.Runtime.Serialization.DataContractSerializer(typeof(T));

                dataSerialized = (T)reader.ReadObject(xmlReader);
                return dataSerialized;
            }
            throw new Exception("Flux Incorrect");
        }

        /// <summary>
        /// Désérialise un objet ou une collection d'objets
        /// </summary>
        /// <param name="inputFileName">Fichier source</param>
        /// <param name="resultObject">Objet de destination</param>
        public static void Deserialize<T>(string inputFileName, out T resultObject)
        {
            using (XmlTextReader xmlReader = new XmlTextReader(inputFileName))
            {
                resultObject = Deserialize<T>(xmlReader);
            }
        }

        /// <summary>
        /// Désérialise un objet ou une collection d'objets
        /// </summary>
        /// <param name="serializationStream">Stream en entrée, contenant l'objet à désérialiser</param>
        /// <param name="resultObject">Objet de destination</param>
        public static void Deserialize<T>(Stream serializationStream, out T resultObject)
        {
            using (XmlTextReader xmlReader = new XmlTextReader(serializationStream))
            {
                resultObject = Deserialize<T>(xmlReader);
            }
        }

        /// <summary>
        /// Désérialise un objet ou une collection d'objets
        /// </summary>
        /// <param name="fluxXml">xml à transformer en objet</param>
        /// <param name="resultObject">Objet de destination</param>
        public static void DeserializeString<T>(string fluxXml, out T resultObject)
        {
            fluxXml = ReplaceEof(fluxXml);
            var byteArray = Encoding.UTF8.GetBytes(fluxXml);

            using (var stream = new MemoryStream(byteArray))
            {
                Deserialize<T>(stream, out resultObject);
            }
        }
    }
}
