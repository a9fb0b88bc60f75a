/*
 * Describes the fixed-width layout of account entry parameters for the table named by NomTable.
 * Each DescriptionChampCOFTW property returns a new description with the field's start index,
 * length, alignment and trimming, plus mandatory, default or identifier flags where set. The
 * account number takes its column from a private EchangeCompte and eight fields take theirs from a
 * private EchangeCptParamSaisie; the other six use local DataColumns named by the constants. The
 * fields leave spans that no property here describes, such as 16 to 85 and 121 to 153. TypeCompte,
 * SensSaisieCpt, TVADefautCode and the two TVA column flags are left-aligned.
 */
using System.Data;
using Lanlavik.Compta.ComptaGenerale.Common.Interop;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Echange des paramètres de saisie des comptes
    /// </summary>
    public class EchangeCOFTWCptParamSaisie : EchangeCOFTWBase
    {
        #region Attributs
        /// <summary>
        /// Used only for the Compte field's column.
        /// </summary>
        private readonly EchangeCompte echangeCompte = new EchangeCompte();
        /// <summary>
        /// Source of eight field columns, from the associated accounts through the two delay
        /// values.
        /// </summary>
        private readonly EchangeCptParamSaisie echangeCptParamSaisie = new EchangeCptParamSaisie();
        #endregion

        #region Constantes
        /// <summary>
        /// Names for the six fields whose columns are created locally rather than taken from the
        /// two exchange definitions.
        /// </summary>
        private const string _sensSaisieCpt = "SensSaisieCpt";
        private const string _uniteDelaiApresDtFacture = "UniteDelaiApresDtFacture";
        private const string _typeDelaiRglt = "TypeDelaiRglt";
        private const string _uniteDelaiApresFinDecade = "UniteDelaiApresFinDecade";
        private const string _typeCompte = "TypeCompte";
        private const string _modeReglement = "ModeReglement";
        #endregion

        public virtual string NomTable { get { return "CptParamSaisie"; } }

        /// <summary>
        /// Ten characters from 6 to 15, mandatory and a functional identifier; EstAccesColonneTva
        /// is the only other mandatory field in this layout.
        /// </summary>
        public virtual DescriptionChampCOFTW Compte
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = echangeCompte.Compte,
                    IndiceDeDepart = 6,
                    Longueur = 10,
                    SupprimerEspace = true,
                    ValeurObligatoire = true,
                    EstIdentifiantFonctionnel = true
                };
            }
        }

        /// <summary>
        /// Left-aligned two-character string at 86 to 87, the first field after the span that no
        /// property describes following Compte.
        /// </summary>
        public virtual DescriptionChampCOFTW TypeCompte
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = true,
                    InfosChamp = new DataColumn(_typeCompte, typeof(string)),
                    IndiceDeDepart = 86,
                    Longueur = 2,
                    SupprimerEspace = true,
                };
            }
        }

        /// <summary>
        /// The associated debit and credit accounts are back to back, at 95 to 104 and 105 to 114.
        /// Each is 10 characters like Compte and flagged as a functional identifier.
        /// </summary>
        public virtual DescriptionChampCOFTW CptAssocieDebit
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = echangeCptParamSaisie.CptAssocieDebit,
                    IndiceDeDepart = 95,
                    Longueur = 10,
                    SupprimerEspace = true,
                    EstIdentifiantFonctionnel = true
                };
            }
        }

        /// <summary>
        /// Ends at 114, so index 115 is not covered before SensSaisieCpt starts at 116.
        /// </summary>
        public virtual DescriptionChampCOFTW CptAssocieCredit
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = echangeCptParamSaisie.CptAssocieCredit,
                    IndiceDeDepart = 105,
                    Longueur = 10,
                    SupprimerEspace = true,
                    EstIdentifiantFonctionnel = true
                };
            }
        }

        /// <summary>
        /// Left-aligned two characters at 116 to 117 on a local column, with no mandatory flag.
        /// </summary>
        public virtual DescriptionChampCOFTW SensSaisieCpt
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = true,
                    InfosChamp = new DataColumn(_sensSaisieCpt, typeof(string)),
                    IndiceDeDepart = 116,
                    Longueur = 2,
                    SupprimerEspace = true,
                };
            }
        }

        /// <summary>
        /// Left-aligned two characters at 118 to 119, flagged as a functional identifier although
        /// not marked mandatory.
        /// </summary>
        public virtual DescriptionChampCOFTW TVADefautCode
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = true,
                    InfosChamp = echangeCptParamSaisie.TVADefautCode,
                    IndiceDeDepart = 118,
                    Longueur = 2,
                    SupprimerEspace = true,
                    EstIdentifiantFonctionnel = true
                };
            }
        }

        /// <summary>
        /// Mandatory one-character flag at 120 with false as default. It is the last field before
        /// the span that runs up to LibMvt.
        /// </summary>
        public virtual DescriptionChampCOFTW EstAccesColonneTva
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = true,
                    InfosChamp = echangeCptParamSaisie.EstAccesColonneTva,
                    IndiceDeDepart = 120,
                    Longueur = 1,
                    SupprimerEspace = true,
                    ValeurObligatoire = true,
                    ValeurParDefaut = false
                };
            }
        }

        /// <summary>
        /// Thirty characters from 154 to 183, right-aligned, unlike the short codes near index 118.
        /// </summary>
        public virtual DescriptionChampCOFTW LibMvt
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = echangeCptParamSaisie.LibMvt,
                    IndiceDeDepart = 154,
                    Longueur = 30,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// One-character flag at 194 that, unlike EstAccesColonneTva, sets neither a mandatory flag
        /// nor a default.
        /// </summary>
        public virtual DescriptionChampCOFTW EstArretColonneTVA
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = true,
                    InfosChamp = echangeCptParamSaisie.EstArretColonneTVA,
                    IndiceDeDepart = 194,
                    Longueur = 1,
                    SupprimerEspace = true,
                };
            }
        }

        /// <summary>
        /// Three characters at 227 to 229. Its unit is a separate local field at 281, not next to
        /// it.
        /// </summary>
        public virtual DescriptionChampCOFTW DelaiApresDtFacture
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = echangeCptParamSaisie.DelaiApresDtFacture,
                    IndiceDeDepart = 227,
                    Longueur = 3,
                    SupprimerEspace = true,
                };
            }
        }

        /// <summary>
        /// Two characters at 279 to 280, flagged as an identifier. It opens the contiguous tail of
        /// the layout, which runs from 279 to 289.
        /// </summary>
        public virtual DescriptionChampCOFTW ModeReglement
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_modeReglement, typeof(string)),
                    IndiceDeDepart = 279,
                    Longueur = 2,
                    SupprimerEspace = true,
                    EstIdentifiantFonctionnel = true
                };
            }
        }

        /// <summary>
        /// Two characters at 281 to 282, holding the unit for DelaiApresDtFacture.
        /// </summary>
        public virtual DescriptionChampCOFTW UniteDelaiApresDtFacture
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_uniteDelaiApresDtFacture, typeof(string)),
                    IndiceDeDepart = 281,
                    Longueur = 2,
                    SupprimerEspace = true,
                };
            }
        }

        /// <summary>
        /// Two characters at 283 to 284, between the first delay's unit and the second delay.
        /// </summary>
        public virtual DescriptionChampCOFTW TypeDelaiRglt
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_typeDelaiRglt, typeof(string)),
                    IndiceDeDepart = 283,
                    Longueur = 2,
                    SupprimerEspace = true,
                };
            }
        }

        /// <summary>
        /// Three characters at 285 to 287, followed directly by its own unit at 288, unlike the
        /// first delay whose unit is far from it.
        /// </summary>
        public virtual DescriptionChampCOFTW DelaiApresFinDecade
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = echangeCptParamSaisie.DelaiApresFinDecade,
                    IndiceDeDepart = 285,
                    Longueur = 3,
                    SupprimerEspace = true,
                };
            }
        }

        /// <summary>
        /// Last field: 288 + 2 = 290 is the first index past the described layout.
        /// </summary>
        public virtual DescriptionChampCOFTW UniteDelaiApresFinDecade
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_uniteDelaiApresFinDecade, typeof(string)),
                    IndiceDeDepart = 288,
                    Longueur = 2,
                    SupprimerEspace = true,
                };
            }
        }
    }
}
