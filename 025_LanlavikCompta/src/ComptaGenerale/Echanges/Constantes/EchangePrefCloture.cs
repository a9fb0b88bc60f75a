/*
 * Describes the exchange layout of closing preferences: table, container and entity names, then
 * thirteen settings, each followed by a bool column named Est plus the setting name plus
 * Obligatoire. Settings whose names start with Cpt or Jnl are string columns and the rest are
 * bool, so a setting's type can differ from that of its paired column. Each getter builds a new
 * DataColumn with AllowDBNull left true, so any setting may be DBNull in a row and must be checked
 * before casting.
 */
using System.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangePrefCloture
    {
        public virtual string NomTable { get => "PrefCloture"; }

        public virtual string NomConteneur { get => "PrefCloture"; }

        public virtual string NomEntite { get => "EntitePrefCloture"; }

        /// <summary>
        /// This first pair is a string setting followed by its bool column, the shape that every
        /// pair below repeats.
        /// </summary>
        public virtual DataColumn CptPerte { get => new DataColumn("CptPerte", typeof(string)); }

        public virtual DataColumn EstCptPerteObligatoire { get => new DataColumn("EstCptPerteObligatoire", typeof(bool)); }

        public virtual DataColumn CptBenefice { get => new DataColumn("CptBenefice", typeof(string)); }

        public virtual DataColumn EstCptBeneficeObligatoire { get => new DataColumn("EstCptBeneficeObligatoire", typeof(bool)); }

        public virtual DataColumn AffResultat { get => new DataColumn("AffResultat", typeof(bool)); }

        public virtual DataColumn EstAffResultatObligatoire { get => new DataColumn("EstAffResultatObligatoire", typeof(bool)); }

        public virtual DataColumn CptVariationCapital { get => new DataColumn("CptVariationCapital", typeof(string)); }

        public virtual DataColumn EstCptVariationCapitalObligatoire { get => new DataColumn("EstCptVariationCapitalObligatoire", typeof(bool)); }

        /// <summary>
        /// The three JnlAffResultat settings differ only by the suffixes Fiscal, Gestion and Mixte,
        /// and each has its own paired column.
        /// </summary>
        public virtual DataColumn JnlAffResultatFiscal { get => new DataColumn("JnlAffResultatFiscal", typeof(string)); }

        public virtual DataColumn EstJnlAffResultatFiscalObligatoire { get => new DataColumn("EstJnlAffResultatFiscalObligatoire", typeof(bool)); }

        public virtual DataColumn JnlAffResultatGestion { get => new DataColumn("JnlAffResultatGestion", typeof(string)); }

        public virtual DataColumn EstJnlAffResultatGestionObligatoire { get => new DataColumn("EstJnlAffResultatGestionObligatoire", typeof(bool)); }

        public virtual DataColumn JnlAffResultatMixte { get => new DataColumn("JnlAffResultatMixte", typeof(string)); }

        public virtual DataColumn EstJnlAffResultatMixteObligatoire { get => new DataColumn("EstJnlAffResultatMixteObligatoire", typeof(bool)); }

        /// <summary>
        /// From here to the end, every setting except CptATransformerGenExt is bool.
        /// </summary>
        public virtual DataColumn LettrAvantCloture { get => new DataColumn("LettrAvantCloture", typeof(bool)); }

        public virtual DataColumn EstLettrAvantClotureObligatoire { get => new DataColumn("EstLettrAvantClotureObligatoire", typeof(bool)); }

        public virtual DataColumn RepriseParamArchivage { get => new DataColumn("RepriseParamArchivage", typeof(bool)); }

        public virtual DataColumn EstRepriseParamArchivageObligatoire { get => new DataColumn("EstRepriseParamArchivageObligatoire", typeof(bool)); }

        public virtual DataColumn RepriseParamSupprExo { get => new DataColumn("RepriseParamSupprExo", typeof(bool)); }

        public virtual DataColumn EstRepriseParamSupprExoObligatoire { get => new DataColumn("EstRepriseParamSupprExoObligatoire", typeof(bool)); }

        /// <summary>
        /// This is the only string setting after the journal group, and its pair is
        /// "EstCptATransformerGenExtObligatoire".
        /// </summary>
        public virtual DataColumn CptATransformerGenExt { get => new DataColumn("CptATransformerGenExt", typeof(string)); }

        public virtual DataColumn EstCptATransformerGenExtObligatoire { get => new DataColumn("EstCptATransformerGenExtObligatoire", typeof(bool)); }

        public virtual DataColumn SupprCptNonUtilises { get => new DataColumn("SupprCptNonUtilises", typeof(bool)); }

        public virtual DataColumn EstSupprCptNonUtilisesObligatoire { get => new DataColumn("EstSupprCptNonUtilisesObligatoire", typeof(bool)); }

        /// <summary>
        /// This is the last pair of the layout. A setting added after it should follow the same
        /// value-then-Est...Obligatoire order to match the rest of the class.
        /// </summary>
        public virtual DataColumn SupprActiNonUtilisees { get => new DataColumn("SupprActiNonUtilisees", typeof(bool)); }

        public virtual DataColumn EstSupprActiNonUtiliseesObligatoire { get => new DataColumn("EstSupprActiNonUtiliseesObligatoire", typeof(bool)); }
    }
}
