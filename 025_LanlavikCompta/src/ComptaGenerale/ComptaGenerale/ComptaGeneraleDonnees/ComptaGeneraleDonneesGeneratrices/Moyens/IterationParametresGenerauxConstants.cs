/*
 * Lists, as string constants, the field names used by the report generator's iterations over
 * general parameters (accounts). Every value is identical to its own identifier and shares the
 * ECC_ prefix. There is no logic here: the string value is the field name itself, so editing a
 * value changes which field is referenced, while renaming an identifier alone leaves the
 * referenced name unchanged.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ComptaGeneraleDonnees.ComptaGeneraleDonneesGeneratrices.Moyens
{
    /// <summary>
    /// Noms des champs des itérations de paramètres généraux (comptes) du générateur d'états.
    /// </summary>
    public static class IterationParametresGenerauxConstants
    {
        /// <summary>
        /// Constants are kept in ordinal alphabetical order of their names, so a new name belongs
        /// at its sorted position. Two constants with the same value would refer to the same field,
        /// so each value must stay distinct.
        /// </summary>
        public const string ECC_AFFLO = "ECC_AFFLO";
        public const string ECC_AFFLP = "ECC_AFFLP";
        public const string ECC_ANLETTR = "ECC_ANLETTR";
        public const string ECC_CENTR = "ECC_CENTR";
        public const string ECC_CODALPH = "ECC_CODALPH";
        public const string ECC_CODECATCPT = "ECC_CODECATCPT";
        public const string ECC_CODLETTR = "ECC_CODLETTR";
        public const string ECC_COLLAREVIS = "ECC_COLLAREVIS";
        public const string ECC_CPTACRE = "ECC_CPTACRE";
        public const string ECC_CPTADEB = "ECC_CPTADEB";
        public const string ECC_CPTGC = "ECC_CPTGC";
        public const string ECC_CPTLIE = "ECC_CPTLIE";
        public const string ECC_CPTREGR = "ECC_CPTREGR";
        /// <summary>
        /// The CUMANT names partly mirror plain names further down: CUMANTPXQT1/2 pair with
        /// PXQT1/2, and CUMANTQT1/2 with their CRE and DEB variants pair with QT1/2 and the same
        /// variants. CUMANTCRE and CUMANTDEB have MTCRE and MTDEB as their nearest plain names.
        /// </summary>
        public const string ECC_CUMANTCRE = "ECC_CUMANTCRE";
        public const string ECC_CUMANTDEB = "ECC_CUMANTDEB";
        public const string ECC_CUMANTPXQT1 = "ECC_CUMANTPXQT1";
        public const string ECC_CUMANTPXQT2 = "ECC_CUMANTPXQT2";
        public const string ECC_CUMANTQT1 = "ECC_CUMANTQT1";
        public const string ECC_CUMANTQT1CRE = "ECC_CUMANTQT1CRE";
        public const string ECC_CUMANTQT1DEB = "ECC_CUMANTQT1DEB";
        public const string ECC_CUMANTQT2 = "ECC_CUMANTQT2";
        public const string ECC_CUMANTQT2CRE = "ECC_CUMANTQT2CRE";
        public const string ECC_CUMANTQT2DEB = "ECC_CUMANTQT2DEB";
        public const string ECC_DEBCRED = "ECC_DEBCRED";
        public const string ECC_DT1A = "ECC_DT1A";
        public const string ECC_DT2A = "ECC_DT2A";
        public const string ECC_DTREVIS = "ECC_DTREVIS";
        public const string ECC_DVISE = "ECC_DVISE";
        public const string ECC_ECHJMFAC = "ECC_ECHJMFAC";
        public const string ECC_ECHJMPER = "ECC_ECHJMPER";
        public const string ECC_ECHNBJ = "ECC_ECHNBJ";
        public const string ECC_ECHNBJRPER = "ECC_ECHNBJRPER";
        public const string ECC_ECHNDM = "ECC_ECHNDM";
        public const string ECC_FLDVISE = "ECC_FLDVISE";
        public const string ECC_FLETTR = "ECC_FLETTR";
        public const string ECC_FLPOINT = "ECC_FLPOINT";
        public const string ECC_FLVISIN = "ECC_FLVISIN";
        public const string ECC_LIBCATCPT = "ECC_LIBCATCPT";
        public const string ECC_LIBDT1 = "ECC_LIBDT1";
        public const string ECC_LIBDT2 = "ECC_LIBDT2";
        public const string ECC_LIBELLE = "ECC_LIBELLE";
        public const string ECC_LIBMVT = "ECC_LIBMVT";
        public const string ECC_LIBNR = "ECC_LIBNR";
        public const string ECC_LIBQT1 = "ECC_LIBQT1";
        public const string ECC_LIBQT2 = "ECC_LIBQT2";
        public const string ECC_LIBRE1 = "ECC_LIBRE1";
        public const string ECC_LIBRE2 = "ECC_LIBRE2";
        public const string ECC_LIBRE3 = "ECC_LIBRE3";
        /// <summary>
        /// CRE sits before DEB here and in every other credit/debit pair only because of the
        /// alphabetical ordering, not because of any precedence between the two.
        /// </summary>
        public const string ECC_MTCRE = "ECC_MTCRE";
        public const string ECC_MTDEB = "ECC_MTDEB";
        public const string ECC_NRA = "ECC_NRA";
        public const string ECC_NUMERO = "ECC_NUMERO";
        public const string ECC_PXQT1 = "ECC_PXQT1";
        public const string ECC_PXQT2 = "ECC_PXQT2";
        /// <summary>
        /// Quantities come in two parallel numbered sets, each with plain, A, CRE and DEB forms.
        /// The labels and units (LIBQT1/2, UNQT1/2) and prices (PXQT1/2) follow the same 1/2
        /// numbering, so a field for one quantity normally has a twin for the other.
        /// </summary>
        public const string ECC_QT1 = "ECC_QT1";
        public const string ECC_QT1A = "ECC_QT1A";
        public const string ECC_QT1CRE = "ECC_QT1CRE";
        public const string ECC_QT1DEB = "ECC_QT1DEB";
        public const string ECC_QT2 = "ECC_QT2";
        public const string ECC_QT2A = "ECC_QT2A";
        public const string ECC_QT2CRE = "ECC_QT2CRE";
        public const string ECC_QT2DEB = "ECC_QT2DEB";
        public const string ECC_RMQ = "ECC_RMQ";
        public const string ECC_SAUTVA = "ECC_SAUTVA";
        public const string ECC_SENSAIS = "ECC_SENSAIS";
        public const string ECC_SOLANT = "ECC_SOLANT";
        public const string ECC_SOLD = "ECC_SOLD";
        public const string ECC_TSOLANT = "ECC_TSOLANT";
        public const string ECC_TSOLD = "ECC_TSOLD";
        public const string ECC_TVA = "ECC_TVA";
        public const string ECC_TVA4 = "ECC_TVA4";
        public const string ECC_TYPCPT = "ECC_TYPCPT";
        public const string ECC_TYPRGLT = "ECC_TYPRGLT";
        public const string ECC_UNQT1 = "ECC_UNQT1";
        public const string ECC_UNQT2 = "ECC_UNQT2";
    }
}
