/*
 * Lists the classes of entries a state can select; EtatQuery.ClasseEcriture carries one of them.
 */
namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations
{
    /// <summary>
    /// Classe des écritures prises par un état.
    /// </summary>
    public enum ClasseEcritureEtat
    {
        /// <summary>
        /// Toutes is 0, so an EtatQuery whose ClasseEcriture is never set asks for Toutes.
        /// </summary>
        Toutes,
        A,
        E,
        Aucune,
        ClasseGeneraleSansANSDARAV,
        Comptabilite,
        Definitif,
        EcritureComptable,
        EcritureDiverse,
        EcritureFiscale,
        Finale,
        Future,
        Generation,
        Gestion,
        Indifferent,
        N,
        Passee,
        Previsionnel,
        R,
        TousSaufBudgetInterne,
        TouteEcriture
    }
}
