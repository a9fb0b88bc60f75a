using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Description des champs pour COFTW851 et COFTW863 (Le format est identique)
    /// </summary>
    public class EchangeCOFTWDocumentURL : EchangeCOFTWBase
    {
        /// <summary>
        /// Nom de la colonne qui contiendra la valeur de nomFichier
        /// </summary>
        private const String _nomFichier = "NomFichier";

        /// <summary>
        /// Nom de la colonne qui contiendra la valeur de l'id de l'écriture
        /// </summary>
        private const String _ecritureId = "EcritureId";

        /// <summary>
        /// Nom de la colonne qui contiendra la valeur du lien du document
        /// </summary>
        private const String _urlDocument = "UrlDocument";

        /// <summary>
        /// Nom de la table d'import ou export du document
        /// </summary>
        public virtual String NomTable
        {
            // Virtual so that a derived exchange can import or export under another table name
            // while keeping the same field layout.
            get
            {
                return "DocumentURL";
            }
        }

        /// <summary>
        /// Retourne la description de la colonne EcritureId
        /// </summary>
        public virtual DataColumn EcritureId
        {
            get
            {
                // A new DataColumn is built on every read, so the column is never shared between
                // tables; cache it if it is to be added to more than one table.
                return new DataColumn(_ecritureId, typeof(Guid));
            }
        }

        /// <summary>
        /// Retourne la description du champs NomFichier
        /// </summary>
        public virtual DescriptionChampCOFTW NomFichier
        {
            get
            {
                // File name occupies positions 6 to 35 (6 + 30); unlike the URL it is not marked
                // mandatory here.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_nomFichier, typeof(String)),
                    IndiceDeDepart = 6,
                    Longueur = 30,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Retourne la description du champs UrlDocument
        /// </summary>
        public virtual DescriptionChampCOFTW UrlDocument
        {
            get
            {
                // The URL starts at 36, right after the 30-character file name (6 + 30), and may
                // span up to 2048 characters, so a record can reach 2084 positions.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_urlDocument, typeof(String)),
                    IndiceDeDepart = 36,
                    Longueur = 2048,
                    SupprimerEspace = true,
                    ValeurObligatoire = true
                };
            }
        }
    }
}
