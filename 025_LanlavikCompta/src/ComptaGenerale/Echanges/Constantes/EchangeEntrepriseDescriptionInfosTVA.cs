/*
 * Supplies the table, container and entity names for company VAT description exchanges, plus one
 * PeriodiciteTVAId column typed as short.
 */
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Constantes
{
    public class EchangeEntrepriseDescriptionInfosTVA
    {
        public virtual string NomTable
        {
            get { return "EntrepriseDescriptionInfosTVA"; }
        }

        public virtual string NomConteneur
        {
            get { return "EntrepriseDescriptionInfosTVA"; }
        }

        public virtual string NomEntite
        {
            get { return "EntiteEntrepriseDescriptionInfosTVA"; }
        }

        /// <summary>
        /// PériodicitéTVA Id
        /// </summary>
        public virtual DataColumn PeriodiciteTVAId
        {
            // Each read builds a new DataColumn, so every table that needs this column must read
            // the property again.
            get { return new DataColumn("PeriodiciteTVAId", typeof(short)); }
        }
    }
}
