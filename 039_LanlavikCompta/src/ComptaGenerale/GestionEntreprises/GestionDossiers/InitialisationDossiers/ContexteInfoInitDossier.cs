using Lanlavik.Compta.Common.Contextes;

namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    /// <summary>
    /// Représentation détaillée du contexte.
    /// </summary>
    public class ContexteInfoInitDossier : ContexteInformationBase<ParametreContexteInitDossier>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ContexteInfoInitDossier"/> class.
        /// </summary>
        /// <param name="parametreContexteInitDossier">Le paramètre du contexte d'initialisation des dossiers.</param>
        public ContexteInfoInitDossier(ParametreContexteInitDossier parametreContexteInitDossier)
            : base(parametreContexteInitDossier)
        {
        }
    }
}
