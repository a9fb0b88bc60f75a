/*
 * Supplies the period date that the base proxy manager asks for, for the VAT instalment process
 * tree. It reads this date from the instalment held in the branch parameters.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ArbreProcess
{
    using System;
    using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications;
    using Lanlavik.Compta.ComptaGenerale.LibrairiesTechniques.Notifications.Enumerations;

    /// <summary>
    /// ArbreProccessAcompteTVAProxyManager
    /// </summary>
    public class ArbreProccessAcompteTVAProxyManager : ArbreProcessComptaProxyManager<ArbreProccessAcompteTVAProxyManager, ContexteArbreAcompteTVA>
    {
        /// <summary>
        /// This relies on Parametre and AcompteTVA being non-null, which
        /// ContexteArbreAcompteTVA.Check enforces.
        /// </summary>
        protected override Nullable<DateTime> ObtenirDatePeriode(ContexteArbreAcompteTVA contexte)
        {
            return contexte.TypedContexteBranche.Parametre.AcompteTVA.DtAcompte;
        }
    }
}
