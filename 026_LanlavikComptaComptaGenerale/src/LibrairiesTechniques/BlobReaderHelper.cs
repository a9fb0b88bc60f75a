using System;
using System.Collections.Generic;
using System.IO;
using System.Text;

namespace Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques
{
    /// <summary>
    /// Lecture des blobs écrits au format de flux binaire Delphi (TWriter) : chaque donnée est précédée
    /// d'un octet qui donne son type, une liste se termine par un type nul.
    /// </summary>
    public static class BlobReaderHelper
    {
        /// <summary>
        /// Type de la donnée suivante dans le blob (octet de type du flux Delphi).
        /// </summary>
        public enum TypeDonneeSuivanteDansBlob : byte
        {
            /// <summary>
            /// Fin de liste (ou fin du flux).
            /// </summary>
            Fin = 0,
            Liste = 1,
            Entier8 = 2,
            Entier16 = 3,
            Entier32 = 4,
            Etendu = 5,
            Chaine = 6,
            Identifiant = 7,
            Faux = 8,
            Vrai = 9,
            Binaire = 10,
            Ensemble = 11,
            ChaineLongue = 12,
            Nil = 13,
            Collection = 14,
            Simple = 15,
            Monnaie = 16,
            Date = 17,
            ChaineUnicode = 18,
            Entier64 = 19,
            ChaineUtf8 = 20,
            Double = 21
        }

        /// <summary>
        /// Donne le type de la donnée suivante sans la consommer ; la fin du flux donne <see cref="TypeDonneeSuivanteDansBlob.Fin"/>.
        /// </summary>
        /// <param name="reader">Lecteur positionné sur l'octet de type de la donnée suivante</param>
        public static TypeDonneeSuivanteDansBlob DonneTypeDonneeSuivante(BinaryReader reader)
        {
            Stream flux = reader.BaseStream;
            if (flux.Position >= flux.Length)
            {
                return TypeDonneeSuivanteDansBlob.Fin;
            }

            long position = flux.Position;
            byte type = reader.ReadByte();
            flux.Position = position;
            return (TypeDonneeSuivanteDansBlob)type;
        }

        /// <summary>
        /// Lit la donnée suivante avec son type : un entier 8 bits donne un sbyte, 16 bits un short, 32 bits un int,
        /// 64 bits un long, les chaînes une string, les booléens un bool, une date un DateTime, une monnaie un decimal,
        /// les réels un double (un float pour le type simple), un binaire un byte[], un ensemble ou une liste une liste ;
        /// la fin de liste et nil donnent null ; une collection ou un type inconnu lève <see cref="NotImplementedException"/>.
        /// </summary>
        /// <param name="reader">Lecteur positionné sur l'octet de type de la donnée suivante</param>
        public static object LitDonneeSuivante(BinaryReader reader)
        {
            TypeDonneeSuivanteDansBlob type = (TypeDonneeSuivanteDansBlob)reader.ReadByte();
            switch (type)
            {
                case TypeDonneeSuivanteDansBlob.Fin:
                case TypeDonneeSuivanteDansBlob.Nil:
                    return null;
                case TypeDonneeSuivanteDansBlob.Liste:
                    List<object> liste = new List<object>();
                    while (DonneTypeDonneeSuivante(reader) != TypeDonneeSuivanteDansBlob.Fin)
                    {
                        liste.Add(LitDonneeSuivante(reader));
                    }
                    // Octet de fin de liste
                    if (reader.BaseStream.Position < reader.BaseStream.Length)
                    {
                        reader.ReadByte();
                    }
                    return liste;
                case TypeDonneeSuivanteDansBlob.Entier8:
                    return reader.ReadSByte();
                case TypeDonneeSuivanteDansBlob.Entier16:
                    return reader.ReadInt16();
                case TypeDonneeSuivanteDansBlob.Entier32:
                    return reader.ReadInt32();
                case TypeDonneeSuivanteDansBlob.Entier64:
                    return reader.ReadInt64();
                case TypeDonneeSuivanteDansBlob.Etendu:
                    return LitEtendu(reader);
                case TypeDonneeSuivanteDansBlob.Simple:
                    return reader.ReadSingle();
                case TypeDonneeSuivanteDansBlob.Double:
                    return reader.ReadDouble();
                case TypeDonneeSuivanteDansBlob.Monnaie:
                    // Monnaie Delphi : entier 64 bits en dix-millièmes
                    return reader.ReadInt64() / 10000m;
                case TypeDonneeSuivanteDansBlob.Date:
                    // TDateTime Delphi : jours depuis le 30/12/1899, comme une date OLE
                    return DateTime.FromOADate(reader.ReadDouble());
                case TypeDonneeSuivanteDansBlob.Chaine:
                case TypeDonneeSuivanteDansBlob.Identifiant:
                    return LitChaineAnsi(reader, reader.ReadByte());
                case TypeDonneeSuivanteDansBlob.ChaineLongue:
                    return LitChaineAnsi(reader, reader.ReadInt32());
                case TypeDonneeSuivanteDansBlob.ChaineUnicode:
                    return Encoding.Unicode.GetString(reader.ReadBytes(reader.ReadInt32() * 2));
                case TypeDonneeSuivanteDansBlob.ChaineUtf8:
                    return Encoding.UTF8.GetString(reader.ReadBytes(reader.ReadInt32()));
                case TypeDonneeSuivanteDansBlob.Faux:
                    return false;
                case TypeDonneeSuivanteDansBlob.Vrai:
                    return true;
                case TypeDonneeSuivanteDansBlob.Binaire:
                    return reader.ReadBytes(reader.ReadInt32());
                case TypeDonneeSuivanteDansBlob.Ensemble:
                    // Identifiants (chaînes courtes) jusqu'à une chaîne vide
                    List<string> ensemble = new List<string>();
                    string element = LitChaineAnsi(reader, reader.ReadByte());
                    while (element.Length > 0)
                    {
                        ensemble.Add(element);
                        element = LitChaineAnsi(reader, reader.ReadByte());
                    }
                    return ensemble;
                default:
                    // Collections et types inconnus : non pris en charge
                    throw new NotImplementedException(string.Format(System.Globalization.CultureInfo.InvariantCulture, "Type de donnée {0} non lisible dans le blob.", (byte)type));
            }
        }

        private static string LitChaineAnsi(BinaryReader reader, int longueur)
        {
            return Encoding.GetEncoding(1252).GetString(reader.ReadBytes(longueur));
        }

        /// <summary>
        /// Réel étendu 80 bits (mantisse 64 bits avec bit entier explicite, exposant 15 bits biaisé de 16383, signe).
        /// </summary>
        private static double LitEtendu(BinaryReader reader)
        {
            ulong mantisse = reader.ReadUInt64();
            ushort signeEtExposant = reader.ReadUInt16();
            int exposant = signeEtExposant & 0x7FFF;
            bool estNegatif = (signeEtExposant & 0x8000) != 0;

            double valeur;
            if (exposant == 0 && mantisse == 0)
            {
                valeur = 0d;
            }
            else if (exposant == 0x7FFF)
            {
                valeur = (mantisse << 1) == 0 ? double.PositiveInfinity : double.NaN;
            }
            else
            {
                valeur = mantisse * System.Math.Pow(2, exposant - 16383 - 63);
            }

            return estNegatif ? -valeur : valeur;
        }
    }
}
