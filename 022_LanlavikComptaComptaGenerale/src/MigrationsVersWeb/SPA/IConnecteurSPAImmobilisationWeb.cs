/*
 * Contract with a single void method that launches a web module from two web identifier strings.
 */
namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.SPA
{
  public interface IConnecteurSPAImmobilisationWeb
  {
    void LancerModuleImmobilisationWeb(string identifiantWebDossier, string identidiantWebExerciceEnCours);
  }
}
