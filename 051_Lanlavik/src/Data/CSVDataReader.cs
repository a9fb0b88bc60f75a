using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;

namespace Lanlavik.Data
{
    /// <summary>
    /// Lit un fichier CSV ligne à ligne ; les champs sont séparés par le séparateur de liste de la culture (le
    /// point-virgule en français). Un champ entre guillemets peut contenir le séparateur, des sauts de ligne et des
    /// guillemets doublés. Les lignes vides sont passées.
    /// </summary>
    public class CSVDataReader : IDisposable
    {
        private readonly StreamReader _reader;
        private readonly char _separateur;

        /// <summary>
        /// Ouvre le fichier donné (encodage du poste, sauf marque d'ordre d'octets).
        /// </summary>
        /// <param name="cheminFichier">Chemin du fichier CSV.</param>
        /// <param name="culture">Culture dont le séparateur de liste sépare les champs.</param>
        public CSVDataReader(string cheminFichier, CultureInfo culture)
        {
            _reader = new StreamReader(cheminFichier, Encoding.Default, true);
            string separateurListe = (culture ?? CultureInfo.CurrentCulture).TextInfo.ListSeparator;
            _separateur = string.IsNullOrEmpty(separateurListe) ? ';' : separateurListe[0];
            Fields = new string[0];
        }

        /// <summary>
        /// Champs de la ligne lue.
        /// </summary>
        public string[] Fields { get; private set; }

        /// <summary>
        /// Lit la ligne suivante ; faux à la fin du fichier.
        /// </summary>
        public bool Read()
        {
            string ligne;
            do
            {
                ligne = _reader.ReadLine();
                if (ligne == null)
                {
                    Fields = new string[0];
                    return false;
                }
            }
            while (ligne.Length == 0);

            List<string> champs = new List<string>();
            StringBuilder champ = new StringBuilder();
            bool entreGuillemets = false;
            int i = 0;
            while (true)
            {
                if (i >= ligne.Length)
                {
                    string suite = entreGuillemets ? _reader.ReadLine() : null;
                    if (suite == null)
                    {
                        break;
                    }
                    champ.Append(Environment.NewLine);
                    ligne = suite;
                    i = 0;
                    continue;
                }
                char c = ligne[i++];
                if (entreGuillemets)
                {
                    if (c == '"' && i < ligne.Length && ligne[i] == '"')
                    {
                        champ.Append('"');
                        i++;
                    }
                    else if (c == '"')
                    {
                        entreGuillemets = false;
                    }
                    else
                    {
                        champ.Append(c);
                    }
                }
                else if (c == '"' && champ.Length == 0)
                {
                    entreGuillemets = true;
                }
                else if (c == _separateur)
                {
                    champs.Add(champ.ToString());
                    champ.Clear();
                }
                else
                {
                    champ.Append(c);
                }
            }
            champs.Add(champ.ToString());
            Fields = champs.ToArray();
            return true;
        }

        /// <summary>
        /// Ferme le fichier.
        /// </summary>
        public void Dispose()
        {
            _reader.Dispose();
        }
    }
}
