/*
 * Collects the resource keys for fixed-asset depreciation error messages as static readonly
 * strings. Each key is the Racine prefix followed by an entry name; Racine is
 * ComptaGenerale.Immobilisation.ImmobilisationErrors with a trailing dot. Racine equals
 * ResourceNameComplet plus a dot, and ResourceNameComplet joins Namespace and ResourceName with a
 * dot.
 */
namespace Lanlavik.Compta.ComptaGenerale.Immobilisation
{
    public static class ImmobilisationErrorsCodes
    {
        private const string Namespace = "ComptaGenerale.Immobilisation";
        private const string ResourceName = "ImmobilisationErrors";
        private const string ResourceNameComplet = "ComptaGenerale.Immobilisation.ImmobilisationErrors";
        private const string Racine = "ComptaGenerale.Immobilisation.ImmobilisationErrors.";
        /// <summary>
        /// These fields are static readonly rather than const, so each value is read from this
        /// class at run time and is not copied into callers when they compile.
        /// </summary>
        public static readonly string NbreAnneeAmortNonRenseigne = "ComptaGenerale.Immobilisation.ImmobilisationErrors.NbreAnneeAmortNonRenseigne";
        public static readonly string NbreMoisAmortNonRenseigne = "ComptaGenerale.Immobilisation.ImmobilisationErrors.NbreMoisAmortNonRenseigne";
        public static readonly string DateAmortNonRenseignee = "ComptaGenerale.Immobilisation.ImmobilisationErrors.DateAmortNonRenseignee";
        public static readonly string DureeAmortissementEgalZero = "ComptaGenerale.Immobilisation.ImmobilisationErrors.DureeAmortissementEgalZero";
        public static readonly string DateDebutPremierePeriodeAmortNonRenseignee = "ComptaGenerale.Immobilisation.ImmobilisationErrors.DateDebutPremierePeriodeAmortNonRenseignee";
        public static readonly string DateFinPremierePeriodeAmortNonRenseignee = "ComptaGenerale.Immobilisation.ImmobilisationErrors.DateFinPremierePeriodeAmortNonRenseignee";
        /// <summary>
        /// For this entry and the next three, the stored key ends in NonRenseignee while the field
        /// name ends in NonRenseigne. The key cannot be rebuilt from Racine plus the field name, so
        /// the field value must be used.
        /// </summary>
        public static readonly string AnterieurMontantAmortissementEconomiqueNonRenseigne = "ComptaGenerale.Immobilisation.ImmobilisationErrors.AnterieurMontantAmortissementEconomiqueNonRenseignee";
        public static readonly string AnterieurMontantAmortissementAnterieurEconomiqueNonRenseigne = "ComptaGenerale.Immobilisation.ImmobilisationErrors.AnterieurMontantAmortissementAnterieurEconomiqueNonRenseignee";
        public static readonly string AnterieurMontantAmortissementExcedentaireNonRenseigne = "ComptaGenerale.Immobilisation.ImmobilisationErrors.AnterieurMontantAmortissementExcedentaireNonRenseignee";
        public static readonly string AnterieurMontantAmortissementAnterieurExcedentaireNonRenseigne = "ComptaGenerale.Immobilisation.ImmobilisationErrors.AnterieurMontantAmortissementAnterieurExcedentaireNonRenseignee";
        public static readonly string MontantAmortissementNonRenseigne = "ComptaGenerale.Immobilisation.ImmobilisationErrors.MontantAmortissementNonRenseigne";
        public static readonly string MontantPlafondAmortNonRenseigne = "ComptaGenerale.Immobilisation.ImmobilisationErrors.MontantPlafondAmortNonRenseigne";
        public static readonly string MontantAmortResiduelDebutNonRenseigne = "ComptaGenerale.Immobilisation.ImmobilisationErrors.MontantAmortResiduelDebutNonRenseigne";
        public static readonly string MontantAmortirNonRenseigne = "ComptaGenerale.Immobilisation.ImmobilisationErrors.MontantAmortirNonRenseigne";
        public static readonly string ModeAmortInconnu = "ComptaGenerale.Immobilisation.ImmobilisationErrors.ModeAmortInconnu";
        /// <summary>
        /// Here the entry name and the field name match, so the key is Racine followed by
        /// MontantAmortirInferieurSommeAmortissements.
        /// </summary>
        public static readonly string MontantAmortirInferieurSommeAmortissements = "ComptaGenerale.Immobilisation.ImmobilisationErrors.MontantAmortirInferieurSommeAmortissements";
    }
}
