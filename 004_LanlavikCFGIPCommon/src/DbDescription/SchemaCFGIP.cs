using Lanlavik.CFGIP.Common;

namespace Lanlavik.CFGIP.Common.DbDescription
{
    /// <summary>
    /// Schéma CFGIP de la base : ses tables et vues, en instance unique
    /// </summary>
    public sealed class SchemaCFGIP : CFGIPDataAccessSchemaDescriptionBase<SchemaCFGIP>
    {
        /// <summary>
        /// Table ou vue CFGIP.PersonnePhysique
        /// </summary>
        public CFGIPPersonnePhysique PersonnePhysique
        {
            get { return DbDescription.CFGIP.PersonnePhysique; }
        }

        /// <summary>
        /// Table ou vue CFGIP.TauxConversion
        /// </summary>
        public CFGIPTauxConversion TauxConversion
        {
            get { return DbDescription.CFGIP.TauxConversion; }
        }

        /// <summary>
        /// Table ou vue CFGIP.VueClient
        /// </summary>
        public CFGIPVueClient VueClient
        {
            get { return DbDescription.CFGIP.VueClient; }
        }

        /// <summary>
        /// Table ou vue CFGIP.VueEntrepriseV2
        /// </summary>
        public CFGIPVueEntrepriseV2 VueEntrepriseV2
        {
            get { return DbDescription.CFGIP.VueEntrepriseV2; }
        }

        /// <summary>
        /// Table ou vue CFGIP.VueFournisseur
        /// </summary>
        public CFGIPVueFournisseur VueFournisseur
        {
            get { return DbDescription.CFGIP.VueFournisseur; }
        }
    }
}
