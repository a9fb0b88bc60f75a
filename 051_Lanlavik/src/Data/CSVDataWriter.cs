using System;
using System.Globalization;
using System.IO;
using System.Text;

namespace Lanlavik.Data
{
    /// <summary>
    /// Écrit un fichier CSV : une ligne d'en-tête avec les noms de colonnes, puis une ligne par appel à
    /// <see cref="Write"/>. Un champ contenant le séparateur, un guillemet ou un saut de ligne est placé entre
    /// guillemets (les guillemets y sont doublés).
    /// </summary>
    public class CSVDataWriter : IDisposable
    {
        private readonly StreamWriter _writer;
        private readonly string[] _nomsColonnes;
        private readonly CultureInfo _culture;
        private bool _enteteEcrite;

        /// <summary>
        /// Crée (ou remplace) le fichier donné.
        /// </summary>
        /// <param name="cheminFichier">Chemin du fichier CSV.</param>
        /// <param name="nomsColonnes">Noms des colonnes de la ligne d'en-tête (aucune en-tête si null).</param>
        /// <param name="culture">Culture de mise en forme des valeurs qui ne sont pas des chaînes.</param>
        /// <param name="encodage">Encodage du fichier.</param>
        public CSVDataWriter(string cheminFichier, string[] nomsColonnes, CultureInfo culture, Encoding encodage)
        {
            _writer = new StreamWriter(cheminFichier, false, encodage);
            _nomsColonnes = nomsColonnes;
            _culture = culture ?? CultureInfo.InvariantCulture;
            FieldSeparator = ',';
        }

        /// <summary>
        /// Séparateur de champs (virgule par défaut).
        /// </summary>
        public char FieldSeparator { get; set; }

        /// <summary>
        /// Écrit une ligne ; l'en-tête est écrite avant la première ligne.
        /// </summary>
        /// <param name="valeurs">Les valeurs des champs, dans l'ordre des colonnes.</param>
        public void Write(params object[] valeurs)
        {
            EcrireEntete();
            EcrireLigne(valeurs);
        }

        /// <summary>
        /// Écrit l'en-tête si aucune ligne ne l'a fait, puis ferme le fichier.
        /// </summary>
        public void Dispose()
        {
            EcrireEntete();
            _writer.Dispose();
        }

        private void EcrireEntete()
        {
            if (!_enteteEcrite)
            {
                _enteteEcrite = true;
                if (_nomsColonnes != null)
                {
                    EcrireLigne(_nomsColonnes);
                }
            }
        }

        private void EcrireLigne(object[] valeurs)
        {
            if (valeurs != null)
            {
                for (int i = 0; i < valeurs.Length; i++)
                {
                    if (i > 0)
                    {
                        _writer.Write(FieldSeparator);
                    }
                    _writer.Write(Echapper(Convert.ToString(valeurs[i], _culture)));
                }
            }
            _writer.WriteLine();
        }

        private string Echapper(string valeur)
        {
            if (string.IsNullOrEmpty(valeur))
            {
                return string.Empty;
            }
            if (valeur.IndexOf(FieldSeparator) >= 0 || valeur.IndexOf('"') >= 0 || valeur.IndexOf('\r') >= 0 || valeur.IndexOf('\n') >= 0)
            {
                return "\"" + valeur.Replace("\"", "\"\"") + "\"";
            }
            return valeur;
        }
    }
}
