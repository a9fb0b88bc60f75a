/*
 * Describes the PrefRgltFrs table, whose table, container and entity names share that stem, as a
 * flat list of setting columns with no key column. Each setting comes as a pair: a value column,
 * then a bool column named Est plus the setting name plus Obligatoire right after it, giving 27
 * pairs in all. Most value columns are bool; the two piece-generation modes and the Lib1/Lib2
 * choices are int, and the file path and the four Etat columns are string. Every getter returns a
 * new DataColumn, so building a table means reading each property once and adding the result.
 */
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangePrefRgltFrs
    {
        #region table, entitÈ

        public virtual string NomTable
        {
            get { return "PrefRgltFrs"; }
        }
        public virtual string NomConteneur
        {
            get { return "PrefRgltFrs"; }
        }
        public virtual string NomEntite
        {
            get { return "EntitePrefRgltFrs"; }
        }
        #endregion

        #region colonne

        /// <summary>
        /// DetailMvtTiers opens the pattern, with the setting first and
        /// EstDetailMvtTiersObligatoire as its companion flag. A new setting should keep that order
        /// and naming so both columns sit side by side.
        /// </summary>
        public virtual DataColumn DetailMvtTiers
        {
            get { return new DataColumn("DetailMvtTiers", typeof(bool)); }
        }
        public virtual DataColumn EstDetailMvtTiersObligatoire
        {
            get { return new DataColumn("EstDetailMvtTiersObligatoire", typeof(bool)); }
        }
        /// <summary>
        /// The abbreviated fragments in these names appear verbatim in the stored column names, so
        /// lookups by text must keep them exactly as written.
        /// </summary>
        public virtual DataColumn GenererUnRgltParFrs
        {
            get { return new DataColumn("GenererUnRgltParFrs", typeof(bool)); }
        }
        public virtual DataColumn EstGenererUnRgltParFrsObligatoire
        {
            get { return new DataColumn("EstGenererUnRgltParFrsObligatoire", typeof(bool)); }
        }
        public virtual DataColumn GenererUneEcriRglt
        {
            get { return new DataColumn("GenererUneEcriRglt", typeof(bool)); }
        }
        public virtual DataColumn EstGenererUneEcriRgltObligatoire
        {
            get { return new DataColumn("EstGenererUneEcriRgltObligatoire", typeof(bool)); }
        }
        /// <summary>
        /// GlobaliserMvtFrs and EcriModifiable keep the bool-and-bool form. Reading them from a
        /// DataRow gives an object, which must be checked for DBNull before it is cast to bool.
        /// </summary>
        public virtual DataColumn GlobaliserMvtFrs
        {
            get { return new DataColumn("GlobaliserMvtFrs", typeof(bool)); }
        }
        public virtual DataColumn EstGlobaliserMvtFrsObligatoire
        {
            get { return new DataColumn("EstGlobaliserMvtFrsObligatoire", typeof(bool)); }
        }
        public virtual DataColumn EcriModifiable
        {
            get { return new DataColumn("EcriModifiable", typeof(bool)); }
        }
        public virtual DataColumn EstEcriModifiableObligatoire
        {
            get { return new DataColumn("EstEcriModifiableObligatoire", typeof(bool)); }
        }
        /// <summary>
        /// ModeGenererNoPiece and ModeGenererDtPiece hold an int rather than a bool, while their
        /// companion flags stay bool, so code that treats every value column as a bool must handle
        /// these two separately.
        /// </summary>
        public virtual DataColumn ModeGenererNoPiece
        {
            get { return new DataColumn("ModeGenererNoPiece", typeof(int)); }
        }
        public virtual DataColumn EstModeGenererNoPieceObligatoire
        {
            get { return new DataColumn("EstModeGenererNoPieceObligatoire", typeof(bool)); }
        }
        public virtual DataColumn ModeGenererDtPiece
        {
            get { return new DataColumn("ModeGenererDtPiece", typeof(int)); }
        }
        public virtual DataColumn EstModeGenererDtPieceObligatoire
        {
            get { return new DataColumn("EstModeGenererDtPieceObligatoire", typeof(bool)); }
        }
        /// <summary>
        /// UtiliserCptTransitoire returns to a bool value with a bool companion, and the pairs from
        /// here through BilletOrdre403 all follow that plain form.
        /// </summary>
        public virtual DataColumn UtiliserCptTransitoire
        {
            get { return new DataColumn("UtiliserCptTransitoire", typeof(bool)); }
        }
        public virtual DataColumn EstUtiliserCptTransitoireObligatoire
        {
            get { return new DataColumn("EstUtiliserCptTransitoireObligatoire", typeof(bool)); }
        }
        public virtual DataColumn TypeRgltDansLibMvt
        {
            get { return new DataColumn("TypeRgltDansLibMvt", typeof(bool)); }
        }
        public virtual DataColumn EstTypeRgltDansLibMvtObligatoire
        {
            get { return new DataColumn("EstTypeRgltDansLibMvtObligatoire", typeof(bool)); }
        }
        public virtual DataColumn LibCptDansLibMvt
        {
            get { return new DataColumn("LibCptDansLibMvt", typeof(bool)); }
        }
        public virtual DataColumn EstLibCptDansLibMvtObligatoire
        {
            get { return new DataColumn("EstLibCptDansLibMvtObligatoire", typeof(bool)); }
        }
        public virtual DataColumn NoRgltDansNo
        {
            get { return new DataColumn("NoRgltDansNo", typeof(bool)); }
        }
        public virtual DataColumn EstNoRgltDansNoObligatoire
        {
            get { return new DataColumn("EstNoRgltDansNoObligatoire", typeof(bool)); }
        }
        public virtual DataColumn BilletOrdre403
        {
            get { return new DataColumn("BilletOrdre403", typeof(bool)); }
        }
        public virtual DataColumn EstBilletOrdre403Obligatoire
        {
            get { return new DataColumn("EstBilletOrdre403Obligatoire", typeof(bool)); }
        }
        /// <summary>
        /// CheminFichierVirt is the first string value. Like every column here, the new DataColumn
        /// allows DBNull, so an unset path reads as DBNull.Value, not as an empty string.
        /// </summary>
        public virtual DataColumn CheminFichierVirt
        {
            get { return new DataColumn("CheminFichierVirt", typeof(string)); }
        }
        public virtual DataColumn EstCheminFichierVirtObligatoire
        {
            get { return new DataColumn("EstCheminFichierVirtObligatoire", typeof(bool)); }
        }
        /// <summary>
        /// The next four pairs, DossierDansNomFichier, CptBancaireDansNomFichier, LotMsgId and
        /// DebitGlobalMvt, are bool in both columns, LotMsgId included.
        /// </summary>
        public virtual DataColumn DossierDansNomFichier
        {
            get { return new DataColumn("DossierDansNomFichier", typeof(bool)); }
        }
        public virtual DataColumn EstDossierDansNomFichierObligatoire
        {
            get { return new DataColumn("EstDossierDansNomFichierObligatoire", typeof(bool)); }
        }
        public virtual DataColumn CptBancaireDansNomFichier
        {
            get { return new DataColumn("CptBancaireDansNomFichier", typeof(bool)); }
        }
        public virtual DataColumn EstCptBancaireDansNomFichierObligatoire
        {
            get { return new DataColumn("EstCptBancaireDansNomFichierObligatoire", typeof(bool)); }
        }
        public virtual DataColumn LotMsgId
        {
            get { return new DataColumn("LotMsgId", typeof(bool)); }
        }
        public virtual DataColumn EstLotMsgIdObligatoire
        {
            get { return new DataColumn("EstLotMsgIdObligatoire", typeof(bool)); }
        }
        public virtual DataColumn DebitGlobalMvt
        {
            get { return new DataColumn("DebitGlobalMvt", typeof(bool)); }
        }
        public virtual DataColumn EstDebitGlobalMvtObligatoire
        {
            get { return new DataColumn("EstDebitGlobalMvtObligatoire", typeof(bool)); }
        }
        /// <summary>
        /// Lib1Sepa and Lib2Sepa hold ints, and the same Lib1/Lib2 int form recurs below for
        /// RefCommerciale, while their companion flags stay bool.
        /// </summary>
        public virtual DataColumn Lib1Sepa
        {
            get { return new DataColumn("Lib1Sepa", typeof(int)); }
        }
        public virtual DataColumn EstLib1SepaObligatoire
        {
            get { return new DataColumn("EstLib1SepaObligatoire", typeof(bool)); }
        }
        public virtual DataColumn Lib2Sepa
        {
            get { return new DataColumn("Lib2Sepa", typeof(int)); }
        }
        public virtual DataColumn EstLib2SepaObligatoire
        {
            get { return new DataColumn("EstLib2SepaObligatoire", typeof(bool)); }
        }
        public virtual DataColumn LibPieceDansFichier
        {
            get { return new DataColumn("LibPieceDansFichier", typeof(bool)); }
        }
        public virtual DataColumn EstLibPieceDansFichierObligatoire
        {
            get { return new DataColumn("EstLibPieceDansFichierObligatoire", typeof(bool)); }
        }
        /// <summary>
        /// RefCommerciale is a bool, while the Lib1RefCommerciale and Lib2RefCommerciale columns
        /// that follow are ints, so reading the three together needs both bool and int casts.
        /// </summary>
        public virtual DataColumn RefCommerciale
        {
            get { return new DataColumn("RefCommerciale", typeof(bool)); }
        }
        public virtual DataColumn EstRefCommercialeObligatoire
        {
            get { return new DataColumn("EstRefCommercialeObligatoire", typeof(bool)); }
        }
        public virtual DataColumn Lib1RefCommerciale
        {
            get { return new DataColumn("Lib1RefCommerciale", typeof(int)); }
        }
        public virtual DataColumn EstLib1RefCommercialeObligatoire
        {
            get { return new DataColumn("EstLib1RefCommercialeObligatoire", typeof(bool)); }
        }
        public virtual DataColumn Lib2RefCommerciale
        {
            get { return new DataColumn("Lib2RefCommerciale", typeof(int)); }
        }
        public virtual DataColumn EstLib2RefCommercialeObligatoire
        {
            get { return new DataColumn("EstLib2RefCommercialeObligatoire", typeof(bool)); }
        }
        /// <summary>
        /// The four Etat settings close the list and, apart from CheminFichierVirt, are the only
        /// string values. Their companion flags remain bool, so every Est...Obligatoire column in
        /// this class is bool down to the last one.
        /// </summary>
        public virtual DataColumn EtatLettreAcc
        {
            get { return new DataColumn("EtatLettreAcc", typeof(string)); }
        }
        public virtual DataColumn EstEtatLettreAccObligatoire
        {
            get { return new DataColumn("EstEtatLettreAccObligatoire", typeof(bool)); }
        }
        public virtual DataColumn EtatRecap
        {
            get { return new DataColumn("EtatRecap", typeof(string)); }
        }
        public virtual DataColumn EstEtatRecapObligatoire
        {
            get { return new DataColumn("EstEtatRecapObligatoire", typeof(bool)); }
        }
        public virtual DataColumn EtatCheque
        {
            get { return new DataColumn("EtatCheque", typeof(string)); }
        }
        public virtual DataColumn EstEtatChequeObligatoire
        {
            get { return new DataColumn("EstEtatChequeObligatoire", typeof(bool)); }
        }
        public virtual DataColumn EtatBilletOrdre
        {
            get { return new DataColumn("EtatBilletOrdre", typeof(string)); }
        }
        public virtual DataColumn EstEtatBilletOrdreObligatoire
        {
            get { return new DataColumn("EstEtatBilletOrdreObligatoire", typeof(bool)); }
        }

        #endregion
    }
}
