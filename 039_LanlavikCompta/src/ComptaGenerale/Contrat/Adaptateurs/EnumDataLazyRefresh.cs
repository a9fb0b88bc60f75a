/*
 * Two refresh targets: Synthese is 0 and Cloture is 1.
 */
namespace Lanlavik.Compta.ComptaGenerale.Contrat.Adaptateurs
{
    public enum EnumDataLazyRefresh { Synthese, Cloture }
}
