using System;
using System.Globalization;
using System.IO;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques
{
    /// <summary>
    /// Lecture d'un blob de couples variable/valeur des dictionnaires (flux binaire Delphi) : pour chaque couple,
    /// le code de la variable puis sa valeur typée ; le blob se termine par une fin de liste.
    /// </summary>
    public sealed class ValDicoBlobReader : IDisposable
    {
        private readonly BinaryReader _lecteurFlux;

        /// <summary>
        /// Ouvre la lecture du blob.
        /// </summary>
        /// <param name="blob">Contenu du blob</param>
        public ValDicoBlobReader(byte[] blob)
        {
            _lecteurFlux = new BinaryReader(new MemoryStream(blob));
        }

        /// <summary>
        /// Lecteur du flux du blob, positionné sur la donnée suivante.
        /// </summary>
        public BinaryReader LecteurFlux
        {
            get { return _lecteurFlux; }
        }

        /// <summary>
        /// Lit le couple suivant : le code de la variable, puis sa valeur dont le type donne le type technique
        /// (chaîne, logique, entier ou réel).
        /// </summary>
        public VariableValeur LireCoupleVariableValeur()
        {
            VariableValeur variableValeur = new VariableValeur();
            object code = BlobReaderHelper.LitDonneeSuivante(_lecteurFlux);
            variableValeur.CodeVariable = code == null ? null : Convert.ToString(code, CultureInfo.InvariantCulture);

            object valeur = BlobReaderHelper.LitDonneeSuivante(_lecteurFlux);
            variableValeur.ValeurVariable = valeur;
            if (valeur is bool)
            {
                variableValeur.TypeVariable = TypeTechniqueVariable.Logique;
            }
            else if (valeur is sbyte || valeur is short || valeur is int || valeur is long)
            {
                variableValeur.TypeVariable = TypeTechniqueVariable.TypeTechniqueVariable_INT;
                variableValeur.ValeurVariable = Convert.ToInt32(valeur, CultureInfo.InvariantCulture);
            }
            else if (valeur is double || valeur is float || valeur is decimal)
            {
                variableValeur.TypeVariable = TypeTechniqueVariable.TypeTechniqueVariable_REEL;
                variableValeur.ValeurVariable = Convert.ToDouble(valeur, CultureInfo.InvariantCulture);
            }
            else
            {
                variableValeur.TypeVariable = TypeTechniqueVariable.Chaine;
            }

            return variableValeur;
        }

        /// <summary>
        /// Libère le flux du blob.
        /// </summary>
        public void Dispose()
        {
            _lecteurFlux.Dispose();
        }
    }
}
