using System;
using System.IO;
using System.Text;

namespace Lanlavik.IO
{
    /// <summary>
    /// Lecteur séquentiel d'un fichier INI : chaque appel à <see cref="Read"/> avance à la ligne
    /// <c>clé=valeur</c> suivante (sections, commentaires et lignes vides passés).
    /// </summary>
    public class IniReader : IDisposable
    {
        private TextReader _reader;
        private IniReadState _readState = IniReadState.Initial;

        /// <summary>
        /// Ouvre le fichier <paramref name="filePath"/>.
        /// </summary>
        public IniReader(string filePath)
        {
            _reader = new StreamReader(filePath, Encoding.Default, true);
        }

        /// <summary>
        /// Nom de la clé lue (null avant la première lecture et en fin de fichier).
        /// </summary>
        public string Name { get; private set; }

        /// <summary>
        /// Valeur de la clé lue.
        /// </summary>
        public string Value { get; private set; }

        /// <summary>
        /// Avance à la clé suivante ; false en fin de fichier ou une fois le lecteur fermé.
        /// </summary>
        public bool Read()
        {
            Name = null;
            Value = null;
            if (_readState == IniReadState.Closed || _readState == IniReadState.EndOfFile)
            {
                return false;
            }

            string line;
            while ((line = _reader.ReadLine()) != null)
            {
                string text = line.Trim();
                if (text.Length == 0 || text[0] == ';' || text[0] == '#' || text[0] == '[')
                {
                    continue;
                }

                int delimiter = text.IndexOf('=');
                Name = (delimiter < 0 ? text : text.Substring(0, delimiter)).Trim();
                string value = delimiter < 0 ? String.Empty : text.Substring(delimiter + 1).Trim();
                if (value.Length > 1 && value[0] == '"' && value[value.Length - 1] == '"')
                {
                    value = value.Substring(1, value.Length - 2);
                }
                Value = value;
                _readState = IniReadState.Interactive;
                return true;
            }

            _readState = IniReadState.EndOfFile;
            return false;
        }

        /// <summary>
        /// Ferme le fichier.
        /// </summary>
        public void Dispose()
        {
            if (_reader != null)
            {
                _reader.Dispose();
                _reader = null;
            }
            _readState = IniReadState.Closed;
        }
    }
}
