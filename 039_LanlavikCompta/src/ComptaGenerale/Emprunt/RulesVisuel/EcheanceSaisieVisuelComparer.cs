/*
 * Orders schedule entry rows by mapping each to a new EcheanceEmprunt business object and passing
 * both to EcheancierComparer, so the visual order follows the business ordering.
 */
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Emprunt.Adaptateurs;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt.EntitiesVisuel;
using Lanlavik.Compta.ComptaGenerale.Emprunt;
using Lanlavik.Compta.ComptaGenerale.Emprunt.SaisieEmprunt;

namespace Lanlavik.Compta.ComptaGenerale.Emprunt.RulesVisuel
{
    #region Comparer

    public class EcheanceSaisieVisuelComparer : IComparer<EcheanceSaisieVisuel>
    {
        public int Compare(EcheanceSaisieVisuel x, EcheanceSaisieVisuel y)
        {
            EcheanceEmprunt emprunt = new EcheanceEmprunt();
            EcheanceEmprunt emprunt2 = new EcheanceEmprunt();

            // Both rows are mapped with the same criteria flags, so the two objects are filled
            // alike before comparison. The flags are rate, repayment type, and the interest and
            // capital due dates.
            EmpruntAdaptateur.ValoriserEcheanceMetierAPartirEcheanceVisuel(emprunt, x, EnumCriteresEtendueEmprunt.TAUX | EnumCriteresEtendueEmprunt.TYPE_REMB | EnumCriteresEtendueEmprunt.DATE_EXIGIBILITE_INT | EnumCriteresEtendueEmprunt.DATE_EXIGIBILITE_CAPITAL);
            EmpruntAdaptateur.ValoriserEcheanceMetierAPartirEcheanceVisuel(emprunt2, y, EnumCriteresEtendueEmprunt.TAUX | EnumCriteresEtendueEmprunt.TYPE_REMB | EnumCriteresEtendueEmprunt.DATE_EXIGIBILITE_INT | EnumCriteresEtendueEmprunt.DATE_EXIGIBILITE_CAPITAL);
            return new EcheancierComparer().Compare(emprunt, emprunt2);
        }
    }

    #endregion
}
