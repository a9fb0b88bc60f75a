/*
 * Describes the fixed-width layout of a bank-account line tied to a tiers through the unpositioned
 * TiersId column. Each field property returns a new DescriptionChampCOFTW pairing a named, typed
 * DataColumn with a zero-based start and a length. The fields tile the line without gaps from
 * index 6 to 366, each start plus length giving the next start. All fields are optional and none
 * is flagged as functional identifier. The order and some widths differ from the bank fields
 * inside EchangeCOFTWTiers: here Etablissement comes before Guichet, and Domiciliation is 100
 * characters wide instead of 30.
 */
using System;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// TiersBQ (table des Comptes Bancaires dans COFW)
    /// </summary>
    public class EchangeCOFTWTiersBQ : EchangeCOFTWBase
    {
        /// <summary>
        /// le nom de la table de base.
        /// </summary>
        public virtual String NomTable { get { return "TiersBQ"; } }

        /// <summary>
        /// Clé externe vers le tiers
        /// </summary>
        public virtual DataColumn TiersId { get { return new DataColumn("TiersId", typeof(Guid)); } }

        /// <summary>
        /// le code etablissement bancaire
        /// </summary>
        public virtual DescriptionChampCOFTW Etablissement
        {
            get
            {
                // This is the first positioned field, five characters at 6. It is not a functional
                // identifier here, whereas the Etablissement of EchangeCOFTWTiers is.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn("Etablissement", typeof(string)),
                    IndiceDeDepart = 6,
                    Longueur = 5,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        // Guichet Non mappé dans COGE
        /// <summary>
        /// Guichet (12-16)
        /// </summary>
        public virtual DescriptionChampCOFTW Guichet
        {
            get
            {
                // Starts at 11 = 6 + 5, directly after Etablissement; the summary's 12 is the same
                // position counted from 1.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn("Guichet", typeof(string)),
                    IndiceDeDepart = 11,
                    Longueur = 5,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        // NumeroCompteBancaire Non mappé dans COGE
        /// <summary>
        /// NumeroCompteBancaire (17-36)
        /// </summary>
        public virtual DescriptionChampCOFTW NumeroCompteBancaire
        {
            get
            {
                // 20 characters from 16 to 35, the same width as in EchangeCOFTWTiers.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn("NumeroCompteBancaire", typeof(string)),
                    IndiceDeDepart = 16,
                    Longueur = 20,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        // CleRIB Non mappé dans COGE
        /// <summary>
        /// CleRIB (37-38)
        /// </summary>
        public virtual DescriptionChampCOFTW CleRIB
        {
            get
            {
                // Two characters at 36, ending at 37 so Domiciliation begins at 38.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn("CleRIB", typeof(string)),
                    IndiceDeDepart = 36,
                    Longueur = 2,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        // Domiciliation Non mappé dans COGE
        /// <summary>
        /// Domiciliation (39-138)
        /// </summary>
        public virtual DescriptionChampCOFTW Domiciliation
        {
            get
            {
                // 100 characters from 38 to 137, more than three times the 30-character
                // Domiciliation of EchangeCOFTWTiers.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn("Domiciliation", typeof(string)),
                    IndiceDeDepart = 38,
                    Longueur = 100,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        // CodeBIC Non mappé dans COGE
        /// <summary>
        /// CodeBIC (139-149)
        /// </summary>
        public virtual DescriptionChampCOFTW CodeBIC
        {
            get
            {
                // 11 characters from 138 to 148, so IBAN begins at 149.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn("CodeBIC", typeof(string)),
                    IndiceDeDepart = 138,
                    Longueur = 11,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        // IBAN Non mappé dans COGE
        /// <summary>
        /// IBAN (150-183)
        /// </summary>
        public virtual DescriptionChampCOFTW IBAN
        {
            get
            {
                // 34 characters from 149 to 182.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn("IBAN", typeof(string)),
                    IndiceDeDepart = 149,
                    Longueur = 34,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        // TitulaireCompte Non mappé dans COGE
        /// <summary>
        /// TitulaireCompte (184-263)
        /// </summary>
        public virtual DescriptionChampCOFTW TitulaireCompte
        {
            get
            {
                // 80 characters from 183 to 262, the same width as TitulaireCompte in
                // EchangeCOFTWTiers.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn("TitulaireCompte", typeof(string)),
                    IndiceDeDepart = 183,
                    Longueur = 80,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        // CompteBancaireDefaut Non mappé dans COGE
        /// <summary>
        /// CompteBancaireDefaut (264)
        /// </summary>
        public virtual DescriptionChampCOFTW CompteBancaireDefaut
        {
            get
            {
                // The only int column in this class, one character at 263; every other field is
                // typed string.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn("CompteBancaireDefaut", typeof(int)),
                    IndiceDeDepart = 263,
                    Longueur = 1,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }
        
        // LibelleCompte Non mappé dans COGE
        /// <summary>
        /// LibelleCompte (265-364)
        /// </summary>
        public virtual DescriptionChampCOFTW LibelleCompte
        {
            get
            {
                // 100 characters from 264 to 363, tied with Domiciliation as the widest field
                // here.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn("LibelleCompte", typeof(string)),
                    IndiceDeDepart = 264,
                    Longueur = 100,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }

        // CodePays Non mappé dans COGE
        /// <summary>
        /// CodePays (365-367)
        /// </summary>
        public virtual DescriptionChampCOFTW CodePays
        {
            get
            {
                // Three characters here against five for Pays in EchangeCOFTWTiers. Since 364 + 3
                // = 367, the positions described by this class end at 366.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn("CodePays", typeof(string)),
                    IndiceDeDepart = 364,
                    Longueur = 3,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = false
                };
            }
        }
    }
}
