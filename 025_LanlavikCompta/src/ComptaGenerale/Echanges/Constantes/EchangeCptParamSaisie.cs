/*
 * Supplies the table, container and entity names and the typed columns of the CptParamSaisie
 * exchange table. Each getter returns an unattached DataColumn named after the property, so a
 * caller can add any subset of columns to a DataTable and find each one later by its name. All
 * properties are virtual, so a subclass can change one definition without touching the rest.
 */
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeCptParamSaisie
    {
        public virtual string NomTable { get { return "CptParamSaisie"; } }
        public virtual string NomConteneur { get { return "CptParamSaisie"; } }
        public virtual string NomEntite { get { return "EntiteCptParamSaisie"; } }

        public virtual DataColumn DomaineId { get { return new DataColumn("DomaineId", typeof(System.Int32)); } }
        public virtual DataColumn DossierId { get { return new DataColumn("DossierId", typeof(System.Guid)); } }
        public virtual DataColumn CompteId { get { return new DataColumn("CompteId", typeof(System.Guid)); } }
        public virtual DataColumn CompteNumero { get { return new DataColumn("CompteNumero", typeof(System.String)); } }
        /// <summary>
        /// TypeTauxTVADefautCode is Int32 while TVADefautCode below is String, so the two code
        /// columns cannot share values without a conversion.
        /// </summary>
        public virtual DataColumn TypeTauxTVADefautCode { get { return new DataColumn("TypeTauxTVADefautCode", typeof(System.Int32)); } }
        public virtual DataColumn TypeReglementId { get { return new DataColumn("TypeReglementId", typeof(System.Int32)); } }
        public virtual DataColumn SensSaisieCptId { get { return new DataColumn("SensSaisieCptId", typeof(System.Int32)); } }
        /// <summary>
        /// Each Delai column has a matching Unite...Id column, and both columns of each pair are
        /// Int32: DelaiApresFinDecade goes with UniteDelaiApresFinDecadeId, and DelaiApresDtFacture
        /// goes with UniteDelaiApresDtFactureId.
        /// </summary>
        public virtual DataColumn UniteDelaiApresFinDecadeId { get { return new DataColumn("UniteDelaiApresFinDecadeId", typeof(System.Int32)); } }
        public virtual DataColumn TVADefautId { get { return new DataColumn("TVADefautId", typeof(System.Guid)); } }
        public virtual DataColumn TVADefautCode { get { return new DataColumn("TVADefautCode", typeof(System.String)); } }
        public virtual DataColumn UniteDelaiApresDtFactureId { get { return new DataColumn("UniteDelaiApresDtFactureId", typeof(System.Int32)); } }
        /// <summary>
        /// The bank account appears as a Guid id and a String number, and so does the default TVA
        /// entry (TVADefautId, TVADefautCode).
        /// </summary>
        public virtual DataColumn CptBanqueRgltId { get { return new DataColumn("CptBanqueRgltId", typeof(System.Guid)); } }
        public virtual DataColumn CptBanqueRgltNumero { get { return new DataColumn("CptBanqueRgltNumero", typeof(System.String)); } }
        public virtual DataColumn TypeDelaiRgltId { get { return new DataColumn("TypeDelaiRgltId", typeof(System.Int32)); } }
        /// <summary>
        /// Boolean columns such as EstArretColonneTVA allow DBNull by default, so a row may leave a
        /// flag unset instead of false.
        /// </summary>
        public virtual DataColumn EstArretColonneTVA { get { return new DataColumn("EstArretColonneTVA", typeof(System.Boolean)); } }
        public virtual DataColumn EstAccesColonneTva { get { return new DataColumn("EstAccesColonneTva", typeof(System.Boolean)); } }
        public virtual DataColumn DelaiApresDtFacture { get { return new DataColumn("DelaiApresDtFacture", typeof(System.Int32)); } }
        public virtual DataColumn DelaiApresFinDecade { get { return new DataColumn("DelaiApresFinDecade", typeof(System.Int32)); } }
        /// <summary>
        /// The debit and credit associated accounts are plain String columns with no Guid
        /// counterpart.
        /// </summary>
        public virtual DataColumn CptAssocieDebit { get { return new DataColumn("CptAssocieDebit", typeof(System.String)); } }
        public virtual DataColumn CptAssocieCredit { get { return new DataColumn("CptAssocieCredit", typeof(System.String)); } }
        public virtual DataColumn LibMvt { get { return new DataColumn("LibMvt", typeof(System.String)); } }
        public virtual DataColumn EstAlimentationAutoListeLibMvt { get { return new DataColumn("EstAlimentationAutoListeLibMvt", typeof(System.Boolean)); } }
        public virtual DataColumn CodeModeReglement { get { return new DataColumn("CodeModeReglement", typeof(System.String)); } }
    }
}
