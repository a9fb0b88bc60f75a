/*
 * Loan consultation tab indices and repayment validation outcome values.
 */
namespace Lanlavik.Compta.ComptaGenerale.Emprunt.ConsultationEmprunt
{
        public enum EnumConsultationEmpruntsOngletCourant
    {
        /// <summary>
        /// Only -1 lies outside the tab range; default(enum) is 0, which is OngletSyntheseCapital.
        /// </summary>
        OngletIndetermine = -1,
        OngletSyntheseCapital = 0,
        OngletListeDesEmprunts = 1,
        OngletRemboursements = 2,
        OngletOperationsCloture = 3,
    }

        public enum EnumConsultationEmpruntsTypeValidationRemboursement
    {
        Blocage,
        Annulation,
        Enregistrement
    }
}
