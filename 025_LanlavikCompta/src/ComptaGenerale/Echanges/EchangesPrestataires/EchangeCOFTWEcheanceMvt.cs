/*
 * Describes the fixed-width layout of one due-date record of a movement in the COFTW exchange.
 * Each getter builds a new DescriptionChampCOFTW that ties a DataColumn to a start index, a length
 * and formatting flags. Columns that exist in EchangeEcheance are taken from the echangeEcheance
 * instance, and the others are built here as new DataColumns named by the private constants. The
 * fields run back to back from index 6 to 97 with no gap or overlap, so changing one length or
 * start means shifting every field that follows. Every call returns a fresh description, so a
 * caller may change its properties without affecting later calls.
 */
using System.Data;
using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <summary>
    /// Echanges des échéances mouvements par COFTW
    /// </summary>
    public class EchangeCOFTWEcheanceMvt : EchangeCOFTWBase
    {
        #region Constantes

        /// <summary>
        /// Names of the columns that EchangeEcheance does not provide. The getter that uses each
        /// name turns it into a new DataColumn, so renaming a constant renames the column that the
        /// record field maps to.
        /// </summary>
        private const string _taux = "Taux";
        private const string _montantDevise = "MontantDevise";
        private const string _compteReglement = "CompteReglement";
        private const string _numeroReglement = "NumeroReglement";
        private const string _montantRegle = "MontantRegle";

        /// <summary>
        /// Created once with this object and used only as a source of DataColumns: Montant, Dt,
        /// EstBloque, StatutReglementId and CodeModeReglement, plus the column name of
        /// TypeReglementId.
        /// </summary>
        private readonly EchangeEcheance echangeEcheance = new EchangeEcheance();
        #endregion Constantes
        #region Table EcheanceMvt
        /// <summary>
        /// Nom de la table
        /// </summary>
        public virtual string NomTable { get { return "EcheanceMvt"; } }

        /// <summary>
        /// Infos du champ MouvementId
        /// </summary>
        public virtual DataColumn MouvementId
        {
            get
            {
                // Returned as a bare DataColumn, not a DescriptionChampCOFTW, so it has no start
                // index or length in the record; a new Guid column is built on every call.
                return new DataColumn("MouvementId", typeof(System.Guid));
            }
        }

        /// <summary>
        /// Infos du champ Montant (EcheanceMvt.Montant)
        /// </summary>
        public virtual DescriptionChampCOFTW Montant
        {
            get
            {
                // First field of the layout: 13 characters at index 6, ending at 19 where Taux
                // begins. AlignementGauche is false, as for every amount here, and it is one of
                // only three mandatory fields, with Taux and DateEcheance.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = echangeEcheance.Montant,
                    IndiceDeDepart = 6,
                    Longueur = 13,
                    SupprimerEspace = true,
                    ValeurObligatoire = true
                };
            }
        }

        /// <summary>
        /// Infos du champ Taux 
        /// </summary>
        public virtual DescriptionChampCOFTW Taux
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_taux, typeof(decimal)),
                    IndiceDeDepart = 19,
                    Longueur = 10,
                    SupprimerEspace = true,
                    ValeurObligatoire = true
                };
            }
        }

        /// <summary>
        /// Infos du champ DateEcheance (EcheanceMvt.Dt)
        /// </summary>
        public virtual DescriptionChampCOFTW DateEcheance
        {
            get
            {
                // Eight characters from 29 to 37. Dates in this layout set AlignementGauche to
                // true, unlike the amounts and rates.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = true,
                    InfosChamp = echangeEcheance.Dt,
                    IndiceDeDepart = 29,
                    Longueur = 8,
                    SupprimerEspace = true,
                    ValeurObligatoire = true
                };
            }
        }

        /// <summary>
        /// Infos du champ TypeRgltEcheance (EcheanceMvt.TypeReglementId)
        /// </summary>
        public virtual DescriptionChampCOFTW TypeRgltEcheance
        {
            get
            {
                // Only the column name is taken from echangeEcheance.TypeReglementId. The column
                // is rebuilt as a string whatever type the source column has, so the two
                // characters at 37 and 38 are handled as text. ValeurObligatoire is not set, so it
                // keeps the DescriptionChampCOFTW default.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(echangeEcheance.TypeReglementId.ColumnName, typeof(string)),
                    IndiceDeDepart = 37,
                    Longueur = 2,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ EstBloquee (EcheanceMvt.EstBloque)
        /// </summary>
        public virtual DescriptionChampCOFTW EstBloquee
        {
            get
            {
                // EstBloquee and StatutReglement are single-character fields at 39 and 40, between
                // the payment type and MontantDevise.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = true,
                    InfosChamp = echangeEcheance.EstBloque,
                    IndiceDeDepart = 39,
                    Longueur = 1,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ StatutReglement (EcheanceMvt.StatutReglementId)
        /// </summary>
        public virtual DescriptionChampCOFTW StatutReglement
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = true,
                    InfosChamp = echangeEcheance.StatutReglementId,
                    IndiceDeDepart = 40,
                    Longueur = 1,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ MontantDevise 
        /// </summary>
        public virtual DescriptionChampCOFTW MontantDevise
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_montantDevise, typeof(decimal)),
                    IndiceDeDepart = 41,
                    Longueur = 13,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ CodeModeReglement (EcheanceMvt.CodeModeReglement)
        /// </summary>
        public virtual DescriptionChampCOFTW CodeModeReglement
        {
            get
            {
                // CodeModeReglement (10 characters at 54) and CompteReglement (12 characters at
                // 64) are the only fields of this layout flagged EstIdentifiantFonctionnel.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = echangeEcheance.CodeModeReglement,
                    IndiceDeDepart = 54,
                    Longueur = 10,
                    SupprimerEspace = true,
                    EstIdentifiantFonctionnel = true
                };
            }
        }

        /// <summary>
        /// Infos du champ CompteReglement 
        /// </summary>
        public virtual DescriptionChampCOFTW CompteReglement
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_compteReglement, typeof(string)),
                    IndiceDeDepart = 64,
                    Longueur = 12,
                    SupprimerEspace = true,
                    EstIdentifiantFonctionnel = true
                };
            }
        }

        /// <summary>
        /// Infos du champ NumeroReglement 
        /// </summary>
        public virtual DescriptionChampCOFTW NumeroReglement
        {
            get
            {
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_numeroReglement, typeof(string)),
                    IndiceDeDepart = 76,
                    Longueur = 8,
                    SupprimerEspace = true
                };
            }
        }

        /// <summary>
        /// Infos du champ MontantRegle 
        /// </summary>
        public virtual DescriptionChampCOFTW MontantRegle
        {
            get
            {
                // Last field: 13 characters from 84, so the described record ends at index 97, and
                // a field added after it would start there.
                return new DescriptionChampCOFTW()
                {
                    AlignementGauche = false,
                    InfosChamp = new DataColumn(_montantRegle, typeof(decimal)),
                    IndiceDeDepart = 84,
                    Longueur = 13,
                    SupprimerEspace = true
                };
            }
        }
        #endregion
    }
}
