/*
 * Describes the positioned fields of an analytic line exchanged with COFW. Each descriptor pairs a
 * named, typed DataColumn with a zero-based start index and a length, while EntiteId and Ordre are
 * plain columns with no position. The positioned fields run CodeActivite 6-11, CodeDecoupe 12-13,
 * Libelle 14-53 and Prorata at 64, so 54-63 is not described here. The EchangeCOFTWAnaCpt subclass
 * fills that span with its 10-character Pourcentage. Each getter builds a new instance on every
 * call.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Analytique (table genfilA / AnaCpt dans COFW)
    /// </summary>
    public class EchangeCOFTWAnalytique : EchangeCOFTWBase
    {
        #region constantes
        /// <summary>
        /// These names become the DataColumn names inside the descriptors below, so renaming one
        /// changes the column name every getter returns.
        /// </summary>
        private const String _codeActivite = "CodeActivite";
        private const String _codeDecoupe = "CodeDecoupe";
        private const String _libelle = "Libelle";
        private const String _prorata = "Prorata";
        #endregion

        #region prorpriétés

        /// <summary>
        /// Identifiant de l'entité
        /// </summary>
        public virtual DataColumn EntiteId { get { return new DataColumn("EntiteId", typeof(Guid)); } }

        /// <summary>
        /// Ordre (pour l'auto increment)
        /// </summary>
        public virtual DataColumn Ordre { get { return new DataColumn("Ordre", typeof(Int32)); } }

        /// <summary>
        /// le code de l'activité
        /// </summary>
        public virtual DescriptionChampCOFTW CodeActivite
        {
            get
            {
                // CodeActivite and CodeDecoupe are the only fields here flagged
                // EstIdentifiantFonctionnel, and only CodeActivite is also mandatory; 6 + 6 = 12
                // is where CodeDecoupe starts.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_codeActivite, typeof(System.String)),
                    IndiceDeDepart = 6,
                    Longueur = 6,
                    SupprimerEspace = true,
                    ValeurObligatoire = true
                    , EstIdentifiantFonctionnel = true
                };
            }
        }

        /// <summary>
        /// Code Decoupe
        /// </summary>
        public virtual DescriptionChampCOFTW CodeDecoupe
        {
            get
            {
                // Two characters from 12 to 13, ending where Libelle begins at 14.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_codeDecoupe, typeof(String)),
                    IndiceDeDepart = 12,
                    Longueur = 2,
                    SupprimerEspace = true
                    , EstIdentifiantFonctionnel = true
                };
            }
        }

        /// <summary>
        /// Libelle
        /// </summary>
        public virtual DescriptionChampCOFTW Libelle
        {
            get
            {
                // 40 characters from 14 to 53; 14 + 40 = 54 is the start of the Pourcentage span
                // in EchangeCOFTWAnaCpt.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_libelle, typeof(String)),
                    IndiceDeDepart = 14,
                    Longueur = 40,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Prorata
        /// </summary>
        public virtual DescriptionChampCOFTW Prorata
        {
            get
            {
                // This is the only field here that is left-aligned and has a ValeurParDefaut: one
                // Int32 position at 64, mandatory, with default 0.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = true,
                    InfosChamp = new DataColumn(_prorata, typeof(Int32)),
                    IndiceDeDepart = 64,
                    Longueur = 1,
                    SupprimerEspace = true,
                    ValeurObligatoire = true,
                    ValeurParDefaut = 0
                };
            }
        }
        #endregion
    }
}
