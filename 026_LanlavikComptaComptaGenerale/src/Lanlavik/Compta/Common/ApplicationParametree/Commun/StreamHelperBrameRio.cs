using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Xml;

namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Classe qui fournit des méthodes de manipulation des streams.
    /// </summary>
    public static class StreamHelperBrameRio
    {
        #region Lecture de fichiers

        /// <summary>
        /// Permet de recupérer un fichier en utilisant un memory stream.
        /// </summary>
        /// <param name="nomfichier">Nom du fichier.</param>
        /// <returns>Retourne un stream.</returns>
        public static MemoryStream FileToStream(string nomfichier)
        {
            using (FileStream stream = File.OpenRead(nomfichier))
            {
                return StreamToMemoryStream(stream);
            }
        }
        #endregion

        #region Sauvegarde des streams

        /// <summary>
        /// Permet de convertir le stream donnée dans un MemoryStream.
        /// </summary>
        /// <param name="stream">Stream à convertir.</param>
        /// <returns>Retourne un MemoryStream.</returns>
        public static MemoryStream StreamToMemoryStream(Stream stream)
        {
            MemoryStream streamCopie = new MemoryStream();

            byte[] streamBuffer = new byte[8192];
            int retourLecture = 0;
            while ((retourLecture = stream.Read(streamBuffer, 0, 8192)) > 0)
            {
                streamCopie.Write(streamBuffer, 0, retourLecture);
            }
            streamCopie.Position = 0;

            return streamCopie;
        }

        /// <summary>
        /// Permet de sauvegarder le stream donnée dans un fichier.
        /// </summary>
        /// <param name="stream">Stream à sauvegarder.</param>
        /// <param name="filePath">Chemin du fichier.</param>
        public static void StreamToFile(Stream stream, string filePath)
        {
            using (FileStream target = new FileStream(filePath, FileMode.Create))
            {
                byte[] buffer = new byte[8192];
                int num2 = 0;
                long position = stream.Position;
                stream.Position = 0L;
                while ((num2 = stream.Read(buffer, 0, 8192)) > 0)
                {
                    target.Write(buffer, 0, num2);
                }
                target.Position = 0L;
                stream.Position = position;
            }
        }
        #endregion

        #region Reading XmlWriter

        /// <summary>
        /// Permet de recupérer les données du XmlWriter donné dans un MemoryStream.
        /// </summary>
        /// <param name="xmlWriter">XmlWriter à lire.</param>
        /// <returns>Retourne une chaine de caractères.</returns>
        public static string ReadingXmlWriter(XmlWriter xmlWriter)
        {
            xmlWriter.Flush();
            long streamLength = ((XmlTextWriter)xmlWriter).BaseStream.Position;
            ((XmlTextWriter)xmlWriter).BaseStream.Position = 0;
            MemoryStream textColonne = new MemoryStream();
            textColonne = StreamToMemoryStream(((XmlTextWriter)xmlWriter).BaseStream);
            ((XmlTextWriter)xmlWriter).BaseStream.Position = streamLength;
            return Encoding.UTF8.GetString(textColonne.ToArray());
        }
        #endregion

        /// <summary>
        /// Permet de remplacer un texte dans un stream.
        /// </summary>
        /// <param name="stream">Stream.</param>
        /// <param name="listeRemplacement">Liste de remplacement (atteindre -> remplacement).</param>
        /// <returns>Retourne le stream avec son texte remplacé.</returns>
        public static Stream RemplacerTexte(Stream stream, List<Tuple<string, string>> listeRemplacement)
        {
            MemoryStream returnStream = new MemoryStream();
            // Pas ajouter de using, sinon problème d'accés de stream
            StreamWriter writer = new StreamWriter(returnStream);

            StreamReader reader = new StreamReader(stream);
            while (!reader.EndOfStream)
            {
                var line = reader.ReadLine();

                foreach (var remplacement in listeRemplacement)
                {
                    line = line.Replace(remplacement.Item1, remplacement.Item2);
                }
                writer.WriteLine(line);
            }

            // On flush pour s'assurer d'avoir la totalité du stream
            writer.Flush();
            returnStream.Position = 0;
            return returnStream;
        }
    }
}
