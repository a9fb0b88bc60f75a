/*
 * Names two tabs; OngletSynthese is 0, so it is the default.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.ConsultationTVAEncaissement
{
    public enum OngletSelectionne { OngletSynthese, OngletCptsNonAffectes }
}
