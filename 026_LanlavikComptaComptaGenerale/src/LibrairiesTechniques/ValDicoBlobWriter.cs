using System;
using System.Globalization;
using System.IO;
using System.Text;
using Lanlavik.Compta.ComptaGenerale.AccesValeursDico;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques
{
    /// <summary>
    /// Ecriture d'un blob de couples variable/valeur des dictionnaires au format lu par <see cref="ValDicoBlobReader"/>
    /// (flux binaire Delphi) : pour chaque couple, le code de la variable puis sa valeur typée ; le blob se termine
    /// par une fin de liste.
    /// </summary>
    public sealed class ValDicoBlobWriter : IDisposable
    {
        private readonly MemoryStream _flux = new MemoryStream();

        private readonly BinaryWriter _ecrivain;

        /// <summary>
        /// Ouvre l'écriture d'un blob vide.
        /// </summary>
        public ValDicoBlobWriter()
        {
            _ecrivain = new BinaryWriter(_flux);
        }

        /// <summary>
        /// Ajoute un couple : le code de la variable, puis sa valeur écrite selon son type technique
        /// (logique, entier, réel, sinon chaîne) ; une valeur nulle est écrite nil.
        /// </summary>
        public void EnregistreCoupleVariableValeur(VariableValeur variableValeur)
        {
            EcrireChaine(variableValeur.CodeVariable ?? string.Empty);

            object valeur = variableValeur.ValeurVariable;
            if (valeur == null)
            {
                _ecrivain.Write((byte)BlobReaderHelper.TypeDonneeSuivanteDansBlob.Nil);
                return;
            }

            switch (variableValeur.TypeVariable)
            {
                case TypeTechniqueVariable.Logique:
                    bool logique = Convert.ToBoolean(valeur, CultureInfo.InvariantCulture);
                    _ecrivain.Write((byte)(logique ? BlobReaderHelper.TypeDonneeSuivanteDansBlob.Vrai : BlobReaderHelper.TypeDonneeSuivanteDansBlob.Faux));
                    break;
                case TypeTechniqueVariable.TypeTechniqueVariable_INT:
                    _ecrivain.Write((byte)BlobReaderHelper.TypeDonneeSuivanteDansBlob.Entier32);
                    _ecrivain.Write(Convert.ToInt32(valeur, CultureInfo.InvariantCulture));
                    break;
                case TypeTechniqueVariable.TypeTechniqueVariable_REEL:
                    _ecrivain.Write((byte)BlobReaderHelper.TypeDonneeSuivanteDansBlob.Double);
                    _ecrivain.Write(Convert.ToDouble(valeur, CultureInfo.InvariantCulture));
                    break;
                default:
                    EcrireChaine(Convert.ToString(valeur, CultureInfo.InvariantCulture));
                    break;
            }
        }

        /// <summary>
        /// Termine le blob par la fin de liste et en donne le contenu.
        /// </summary>
        public byte[] RecupereBlob()
        {
            _ecrivain.Write((byte)BlobReaderHelper.TypeDonneeSuivanteDansBlob.Fin);
            _ecrivain.Flush();
            return _flux.ToArray();
        }

        /// <summary>
        /// Libère le flux du blob.
        /// </summary>
        public void Dispose()
        {
            _ecrivain.Dispose();
        }

        private void EcrireChaine(string chaine)
        {
            byte[] octets = Encoding.UTF8.GetBytes(chaine);
            _ecrivain.Write((byte)BlobReaderHelper.TypeDonneeSuivanteDansBlob.ChaineUtf8);
            _ecrivain.Write(octets.Length);
            _ecrivain.Write(octets);
        }
    }
}
