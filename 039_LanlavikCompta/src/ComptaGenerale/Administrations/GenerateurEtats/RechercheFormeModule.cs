using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationForme;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.RechercheForme;
using Lanlavik.Data;
using Lanlavik.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats
{
    /// <summary>
    /// Module associé au panel permettant de saisir les critères nécessaires à la recherche des formes
    /// </summary>
    public class RechercheFormeModule :
        UIItemModule<ParamRechercheForme, ParamRechercheFormeView>
    {

        /// <summary>
        /// Constructeur statique
        /// </summary>
        static RechercheFormeModule()
        {
        }

        /// <summary>
        /// Méthode permettant d'initialiser le contexte du module
        /// </summary>
        /// <param name="param">paramètre contenant les critères de la recherche</param>
        public void InitialiserContext(ParamRechercheForme param)
        {
            // The search criteria object itself becomes the edited entity, so changes made in the
            // form land on the caller's instance.
            this.CurrentEntity = param;
        }

    }
}
