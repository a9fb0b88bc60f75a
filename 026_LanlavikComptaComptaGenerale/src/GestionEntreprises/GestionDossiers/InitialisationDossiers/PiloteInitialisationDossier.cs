/*
 * Runs a dossier initialisation in two phases: a controller from the factory checks first, and
 * only if that succeeds does each initialiser from the factory run in order. Their results are
 * merged into one BusinessResult. The sequence stops at the first initialiser that leaves that
 * result failed. Either phase throws NotImplementedException when the factory gives no controller
 * or no initialisers.
 */
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.InitialisationDossiers
{
    using Lanlavik.Data;

    /// <summary>
    /// Pilote de l'initialisation d'un dossier.
    /// </summary>
    public class PiloteInitialisationDossier
    {
        #region Private definitions.

        /// <summary>
        /// Supplies both the controller and the list of initialisers; the constructor requires it
        /// to be non-null.
        /// </summary>
        private readonly IInitialisationDossierFactory _factory;

        private BusinessResult Controler()
        {
            IControleurInitialisationDossier controleur = this._factory.DonnerControleur();

            if (controleur == null)
            {
                throw new System.NotImplementedException();
            }

            return controleur.Controler();
        }

        private BusinessResult Initialiser()
        {
            BusinessResult result = new BusinessResult();
            System.Collections.Generic.IEnumerable<IInitialisateurDossier> listeInitialisateur = this._factory.DonnerListeInitialisateur();

            if (EnumerableHelper.IsNullOrEmpty(listeInitialisateur))
            {
                throw new System.NotImplementedException();
            }

            foreach (IInitialisateurDossier initialisateur in listeInitialisateur)
            {
                result.Merge(initialisateur.Initialiser());
                // Checked after every merge, so one failure skips all later initialisers while
                // keeping what was already merged.
                if (!result.IsSuccess)
                {
                    break;
                }
            }

            return result;
        }

        #endregion

        /// <summary>
        /// Exécute le traitement d'initialisation.
        /// </summary>
        /// <returns>Le résultat de l'exécution.</returns>
        public BusinessResult Executer()
        {
            // The control result becomes the returned result, and initialisation is merged into it
            // only on success.
            BusinessResult result = this.Controler();

            if (result.IsSuccess)
            {
                result.Merge(this.Initialiser());
            }

            return result;
        }

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="PiloteInitialisationDossier"/>.
        /// </summary>
        /// <param name="factory">Factory d'initialisation de dossier.</param>
        public PiloteInitialisationDossier(IInitialisationDossierFactory factory)
        {
            Lanlavik.Requires.NotNull(factory, nameof(factory));

            this._factory = factory;
        }
    }
}
