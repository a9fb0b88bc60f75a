/*
 * Describes the fixed-width layout of a lettering record for the table named by NomTable, with
 * fields running without gaps from index 6 to 108. Each DescriptionChampCOFTW property returns a
 * new description. Seven fields from CodeSite to CompteLettre are flagged as functional
 * identifiers and bound to columns of a private EchangeMouvement, followed by the debit and credit
 * amounts from the same source. The lettering code and value date come from a private
 * EchangeLettrage, and RefExo uses a local short column. MvtId is a separate Guid column with no
 * position.
 */
using System.Data;
using Lanlavik.Compta.ComptaGenerale.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    public class EchangeCOFTWLettrage : EchangeCOFTWBase
    {
        #region Attributs privés
        /// <summary>
        /// Supplies the columns for CodeLettre and DateValeur only.
        /// </summary>
        private readonly EchangeLettrage echangeLettrage = new EchangeLettrage();
        /// <summary>
        /// Supplies the columns for the seven identifier fields and for both amounts.
        /// </summary>
        private readonly EchangeMouvement echangeMouvement = new EchangeMouvement();
        #endregion

        #region Constantes
        private const string _refExo = "RefExo";
        #endregion
        
        public virtual string NomTable { get { return "Lettrage"; } }
        /// <summary>
        /// Single mandatory left-aligned character at 6 on a local short column; 6 + 1 = 7 is where
        /// CodeSite starts.
        /// </summary>
        public virtual DescriptionChampCOFTW RefExo
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = true,
                    InfosChamp = new DataColumn(_refExo, typeof(short)),
                    IndiceDeDepart = 6,
                    Longueur = 1,
                    SupprimerEspace = true,
                    ValeurObligatoire = true
                };
            }
        }

        /// <summary>
        /// Seven characters at 7 to 13, bound to the movement's SiteCreation column. It is an
        /// identifier but sets no mandatory flag.
        /// </summary>
        public virtual DescriptionChampCOFTW CodeSite
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = echangeMouvement.SiteCreation,
                    IndiceDeDepart = 7,
                    Longueur = 7,
                    SupprimerEspace = true,
                    EstIdentifiantFonctionnel = true
                };
            }
        }

        /// <summary>
        /// Explicitly not mandatory, yet still a functional identifier, like CodeSite; it covers 14
        /// to 20.
        /// </summary>
        public virtual DescriptionChampCOFTW CodeUtilisateur
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = echangeMouvement.CollaCreation,
                    IndiceDeDepart = 14,
                    Longueur = 7,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = true
                };
            }
        }

        /// <summary>
        /// Mandatory three characters at 21 to 23 with 1 as default, the only numeric default in
        /// this layout.
        /// </summary>
        public virtual DescriptionChampCOFTW CodeEmetteur
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = echangeMouvement.ProvenanceEcriId,
                    IndiceDeDepart = 21,
                    Longueur = 3,
                    SupprimerEspace = true,
                    ValeurObligatoire = true,
                    ValeurParDefaut = 1,
                    EstIdentifiantFonctionnel = true
                };
            }
        }

        /// <summary>
        /// Eleven characters at 24 to 34, mapped to the movement's NoOrdreEcriture column.
        /// </summary>
        public virtual DescriptionChampCOFTW CodeEcriture
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = echangeMouvement.NoOrdreEcriture,
                    IndiceDeDepart = 24,
                    Longueur = 11,
                    SupprimerEspace = true,
                    ValeurObligatoire = true,
                    EstIdentifiantFonctionnel = true
                };
            }
        }

        /// <summary>
        /// Left-aligned eight characters at 35 to 42, the same width and alignment as DateValeur.
        /// </summary>
        public virtual DescriptionChampCOFTW DateCreationEcriture
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = true,
                    InfosChamp = echangeMouvement.DtCreation,
                    IndiceDeDepart = 35,
                    Longueur = 8,
                    SupprimerEspace = true,
                    ValeurObligatoire = true,
                    EstIdentifiantFonctionnel = true
                };
            }
        }

        /// <summary>
        /// Eleven characters at 43 to 53, the same width as CodeEcriture, mapped to the movement's
        /// NoOrdre column.
        /// </summary>
        public virtual DescriptionChampCOFTW NumeroLigne
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = echangeMouvement.NoOrdre,
                    IndiceDeDepart = 43,
                    Longueur = 11,
                    SupprimerEspace = true,
                    ValeurObligatoire = true,
                    EstIdentifiantFonctionnel = true
                };
            }
        }

        /// <summary>
        /// The last identifier field, 10 characters at 54 to 63.
        /// </summary>
        public virtual DescriptionChampCOFTW CompteLettre
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = echangeMouvement.Compte,
                    IndiceDeDepart = 54,
                    Longueur = 10,
                    SupprimerEspace = true,
                    ValeurObligatoire = true,
                    EstIdentifiantFonctionnel = true
                };
            }
        }

        /// <summary>
        /// The debit and credit amounts each span 17 characters, at 64 to 80 and 81 to 97, and
        /// neither is marked mandatory.
        /// </summary>
        public virtual DescriptionChampCOFTW MontantDebit
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = echangeMouvement.MontantDebit,
                    IndiceDeDepart = 64,
                    Longueur = 17,
                    SupprimerEspace = true
                };
            }
        }

        public virtual DescriptionChampCOFTW MontantCredit
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = echangeMouvement.MontantCredit,
                    IndiceDeDepart = 81,
                    Longueur = 17,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Mandatory three characters at 98 to 100 from the lettering definition's Code column; it
        /// is not flagged as an identifier.
        /// </summary>
        public virtual DescriptionChampCOFTW CodeLettre
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = echangeLettrage.Code,
                    IndiceDeDepart = 98,
                    Longueur = 3,
                    SupprimerEspace = true,
                    ValeurObligatoire = true
                };
            }
        }

        /// <summary>
        /// Optional eight characters at 101 to 108, the last positioned field.
        /// </summary>
        public virtual DescriptionChampCOFTW DateValeur
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = true,
                    InfosChamp = echangeLettrage.DtValeur,
                    IndiceDeDepart = 101,
                    Longueur = 8,
                    SupprimerEspace = true,
                    ValeurObligatoire = false
                };
            }
        }

        /// <summary>
        /// Guid column outside the positional layout, created anew on each access like MouvementId
        /// in the activity layout.
        /// </summary>
        public virtual DataColumn MvtId { get { return new DataColumn("MvtId", typeof(System.Guid)); } }
    }
}
