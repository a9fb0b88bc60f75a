/*
 * Engine run modes: synchronous, or calling the platform asynchronously.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers
{
    public enum ModefonctionnementMoteur
    {
        Synchrone,
        AppelPlateformeAsynchrone
    }
}
