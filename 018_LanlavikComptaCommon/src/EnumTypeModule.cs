/*
 * Three module kinds with explicit values 0 to 2, where Tous is the zero default.
 */
namespace Lanlavik.Compta.Common
{
    public enum EnumTypeModule
    {
        Tous = 0,
        Emprunt = 1,
        Contrat = 2
    }
}
