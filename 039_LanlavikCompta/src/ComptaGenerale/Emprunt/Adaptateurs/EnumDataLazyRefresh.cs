/*
 * Single-value enum: Comptabilite is 0, so it is also the default.
 */
namespace Lanlavik.Compta.ComptaGenerale.Emprunt.Adaptateurs
{
    public enum EnumDataLazyRefresh { Comptabilite }
}
