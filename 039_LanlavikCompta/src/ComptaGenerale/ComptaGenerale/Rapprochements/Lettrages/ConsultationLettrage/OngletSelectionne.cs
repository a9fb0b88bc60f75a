/*
 * Names three tabs; OngletLettrage is 0 and the default value.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Lettrages.ConsultationLettrage
{
    public enum OngletSelectionne { OngletLettrage, OngletDelettrage, OngletAnomalies }
}
