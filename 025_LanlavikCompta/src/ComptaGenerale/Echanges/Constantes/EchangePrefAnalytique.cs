/*
 * Describes the exchange layout of analytic preferences: table, container and entity names, then
 * six settings. Each setting is paired with a bool column whose name wraps the setting name in
 * "Est" and "Obligatoire". Every getter returns a new DataColumn, so callers can add the columns
 * to a fresh DataTable without detaching them first.
 */
using System.Data;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangePrefAnalytique
    {
        public virtual string NomTable { get => "PrefAnalytique"; }

        public virtual string NomConteneur { get => "PrefAnalytique"; }

        public virtual string NomEntite { get => "EntitePrefAnalytique"; }

        /// <summary>
        /// Settings and their paired columns are declared in alternating order, with the value
        /// first and then its Est...Obligatoire column.
        /// </summary>
        public virtual DataColumn GereDecoupe { get => new DataColumn("GereDecoupe", typeof(bool)); }

        public virtual DataColumn EstGereDecoupeObligatoire { get => new DataColumn("EstGereDecoupeObligatoire", typeof(bool)); }

        public virtual DataColumn CreationSurActiviteAuto { get => new DataColumn("CreationSurActiviteAuto", typeof(bool)); }

        public virtual DataColumn EstCreationSurActiviteAutoObligatoire { get => new DataColumn("EstCreationSurActiviteAutoObligatoire", typeof(bool)); }

        public virtual DataColumn AffectSupCentPourCent { get => new DataColumn("AffectSupCentPourCent", typeof(bool)); }

        public virtual DataColumn EstAffectSupCentPourCentObligatoire { get => new DataColumn("EstAffectSupCentPourCentObligatoire", typeof(bool)); }

        public virtual DataColumn ReportAffIndirectesGroupes { get => new DataColumn("ReportAffIndirectesGroupes", typeof(bool)); }

        public virtual DataColumn EstReportAffIndirectesGroupesObligatoire { get => new DataColumn("EstReportAffIndirectesGroupesObligatoire", typeof(bool)); }

        public virtual DataColumn AfficherParamAutoSaisieValeursQte { get => new DataColumn("AfficherParamAutoSaisieValeursQte", typeof(bool)); }

        public virtual DataColumn EstAfficherParamAutoSaisieValeursQteObligatoire { get => new DataColumn("EstAfficherParamAutoSaisieValeursQteObligatoire", typeof(bool)); }

        /// <summary>
        /// This is the only setting typed int rather than bool. Its paired column keeps the Id in
        /// its name, which gives "EstModePresentationGLAnaIdObligatoire".
        /// </summary>
        public virtual DataColumn ModePresentationGLAnaId { get => new DataColumn("ModePresentationGLAnaId", typeof(int)); }

        public virtual DataColumn EstModePresentationGLAnaIdObligatoire { get => new DataColumn("EstModePresentationGLAnaIdObligatoire", typeof(bool)); }
    }
}
