/*
 * Describes the fixed-width layout of a pointage record for COFTW export: each virtual property
 * returns a DescriptionChampCOFTW giving the source column, start index and width of one field.
 * Most columns come from the pointage constants, and the two amounts come from the movement
 * constants. The fields sit end to end, each start being the previous start plus its length, from
 * 6 through 121 (DtModif at 105 plus 17, minus 1). Because the properties are virtual, a subclass
 * may override one field, and that change must shift its neighbours to avoid gaps or overlaps.
 */
using Lanlavik.Data;
namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    /// <label>
    /// Construit la description du fichier pour l'exportation des pointages au format COFTW
    /// </label>
    public class EchangeCOFTWPointage : EchangeCOFTWBase
    {
        #region Private

        /// <label>
        /// Constantes des pointages
        /// </label>
        private readonly Lanlavik.Compta.ComptaGenerale.Echanges.Constantes.EchangePointage echangePointage = new Lanlavik.Compta.ComptaGenerale.Echanges.Constantes.EchangePointage();
        /// <label>
        /// Constantes des mouvements
        /// </label>
        private readonly Lanlavik.Compta.ComptaGenerale.Echanges.Constantes.EchangeMouvement echangeMvt = new Lanlavik.Compta.ComptaGenerale.Echanges.Constantes.EchangeMouvement();

        #endregion

        #region Public Properties

        /// <label>
        /// Nom de la table
        /// </label>
        public virtual string NomTable => "Pointage";

        /// <label>
        /// Nom de l'entitée
        /// </label>
        public virtual string NomEntite => "EntitePointage";

        /// <label>
        /// Site de création
        /// </label>
        public virtual DescriptionChampCOFTW CodeSite
        {
            // A new DescriptionChampCOFTW is built on every read, so changing a returned instance
            // does not change what the next reader gets.
            get
            {
                // Seven characters from index 6, ending just before CodeUtilisateur at 13;
                // ValeurObligatoire is not set here, so it keeps the default of
                // DescriptionChampCOFTW.
                return new DescriptionChampCOFTW
                {
                    AlignementGauche = false,
                    InfosChamp = echangePointage.SiteCreation,
                    IndiceDeDepart = 6,
                    Longueur = 7,
                    SupprimerEspace = true,
                    EstIdentifiantFonctionnel = true
                };
            }
        }

        /// <label>
        /// Collaborateur de création en écriture
        /// </label>
        public virtual DescriptionChampCOFTW CodeUtilisateur
        {
            get
            {
                // Starts at 13 (6 + 7); it is marked optional, so the field can be empty and still
                // count in the functional identifier.
                return new DescriptionChampCOFTW
                {
                    AlignementGauche = false,
                    InfosChamp = echangePointage.CollaCreationEcriture,
                    IndiceDeDepart = 13,
                    Longueur = 7,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = true
                };
            }
        }

        /// <label>
        /// Provenance
        /// </label>
        public virtual DescriptionChampCOFTW CodeEmetteur
        {
            get
            {
                // Three characters from 20 (13 + 7); it is required and carries a default value of
                // 1.
                return new DescriptionChampCOFTW
                {
                    AlignementGauche = false,
                    InfosChamp = echangePointage.ProvenanceEcriId,
                    IndiceDeDepart = 20,
                    Longueur = 3,
                    SupprimerEspace = true,
                    ValeurObligatoire = true,
                    ValeurParDefaut = 1,
                    EstIdentifiantFonctionnel = true
                };
            }
        }

        /// <label>
        /// No Ordre de création en écriture
        /// </label>
        public virtual DescriptionChampCOFTW NoOrdre
        {
            get
            {
                // Eleven characters from 23 (20 + 3).
                return new DescriptionChampCOFTW
                {
                    AlignementGauche = false,
                    InfosChamp = echangePointage.NoOrdreEcriture,
                    IndiceDeDepart = 23,
                    Longueur = 11,
                    SupprimerEspace = true,
                    ValeurObligatoire = true,
                    EstIdentifiantFonctionnel = true
                };
            }
        }

        /// <label>
        /// Date de création en écriture
        /// </label>
        public virtual DescriptionChampCOFTW DtCreation
        {
            get
            {
                // Eight characters from 34 (23 + 11), compared with DtModif, which is 17 wide and
                // flagged as date-time.
                return new DescriptionChampCOFTW
                {
                    AlignementGauche = false,
                    InfosChamp = echangePointage.DtCreation,
                    IndiceDeDepart = 34,
                    Longueur = 8,
                    SupprimerEspace = true,
                    ValeurObligatoire = true,
                    EstIdentifiantFonctionnel = true
                };
            }
        }

        /// <label>
        /// No d'Ordre du mouvement
        /// </label>
        public virtual DescriptionChampCOFTW NoLigne
        {
            get
            {
                // Eleven characters from 42 (34 + 8); together with the five fields before it, it
                // is flagged as part of the functional identifier.
                return new DescriptionChampCOFTW
                {
                    AlignementGauche = false,
                    InfosChamp = echangePointage.NoOrdreMouvement,
                    IndiceDeDepart = 42,
                    Longueur = 11,
                    SupprimerEspace = true,
                    ValeurObligatoire = true,
                    EstIdentifiantFonctionnel = true
                };
            }
        }

        /// <label>
        /// Compte pointé
        /// </label>
        public virtual DescriptionChampCOFTW ComptePointe
        {
            get
            {
                // Ten characters from 53 (42 + 11); it is the last identifier field and, like
                // CodeUtilisateur, it is optional.
                return new DescriptionChampCOFTW
                {
                    AlignementGauche = false,
                    InfosChamp = echangePointage.Compte,
                    IndiceDeDepart = 53,
                    Longueur = 10,
                    SupprimerEspace = true,
                    ValeurObligatoire = false,
                    EstIdentifiantFonctionnel = true
                };
            }
        }

        /// <label>
        /// Montant au débit
        /// </label>
        public virtual DescriptionChampCOFTW MontantDebit
        {
            get
            {
                // The debit takes 17 characters from 63 (53 + 10); neither amount sets
                // ValeurObligatoire or EstIdentifiantFonctionnel.
                return new DescriptionChampCOFTW
                {
                    AlignementGauche = false,
                    InfosChamp = echangeMvt.MontantDebit,
                    IndiceDeDepart = 63,
                    Longueur = 17,
                    SupprimerEspace = true
                };
            }
        }

        /// <label>
        /// Montant au crédit
        /// </label>
        public virtual DescriptionChampCOFTW MontantCredit
        {
            get
            {
                // The credit follows the debit at 80 (63 + 17) and has the same width, so both
                // amounts are laid out identically.
                return new DescriptionChampCOFTW
                {
                    AlignementGauche = false,
                    InfosChamp = echangeMvt.MontantCredit,
                    IndiceDeDepart = 80,
                    Longueur = 17,
                    SupprimerEspace = true,
                };
            }
        }

        /// <label>
        /// Date de pointage
        /// </label>
        public virtual DescriptionChampCOFTW DtPointage
        {
            get
            {
                // Eight characters from 97 (80 + 17), the same width as DtCreation.
                return new DescriptionChampCOFTW
                {
                    AlignementGauche = false,
                    InfosChamp = echangePointage.DatePointage,
                    IndiceDeDepart = 97,
                    Longueur = 8,
                    SupprimerEspace = true,
                };
            }
        }

        /// <label>
        /// Dernière date de modification
        /// </label>
        public virtual DescriptionChampCOFTW DtModif
        {
            get
            {
                // The last field is 17 characters from 105 (97 + 8) and ends at 121;
                // EstFormatDateHeure marks it as date and time, which matches its extra width over
                // the 8-character dates.
                return new DescriptionChampCOFTW
                {
                    AlignementGauche = false,
                    InfosChamp = echangePointage.DtModif,
                    IndiceDeDepart = 105,
                    Longueur = 17,
                    SupprimerEspace = true,
                    EstFormatDateHeure = true,
                };
            }
        }
        #endregion
    }
}
