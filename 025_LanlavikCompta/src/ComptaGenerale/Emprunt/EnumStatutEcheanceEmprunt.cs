/*
 * Statuses of a loan instalment, numbered 0 to 20 implicitly in declaration order.
 */
namespace Lanlavik.Compta.ComptaGenerale.Emprunt
{
    /// <summary>
    /// Enumération EnumStatutEcheanceEmprunt (valeurs nommées par le code).
    /// </summary>
    public enum EnumStatutEcheanceEmprunt
    {
        /// <summary>
        /// Holds 0, so ComplementsEcheanceEmprunt.Statut, which is not nullable, starts as
        /// Rembourse.
        /// </summary>
        Rembourse,
        Reporte,
        Prevu,
        EcheanceReelle,
        Realisee,
        Reportee,
        DiffereInterets,
        Normale,
        APayer,
        Active,
        Ajournee,
        Aucun,
        EnAttente,
        EnRetard,
        Factice,
        Paye,
        Payee,
        Prevision,
        Prevue,
        Ramenee,
        /// <summary>
        /// Reporté, Reporte and Reportee are three different values: 20, 1 and 5.
        /// </summary>
        Reporté
    }
}
