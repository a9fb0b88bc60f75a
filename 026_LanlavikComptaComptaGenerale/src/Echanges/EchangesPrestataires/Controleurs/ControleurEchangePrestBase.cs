using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Controleurs
{
    /// <summary>
    /// Classe de Controle des ocntroles de rejet pour echanges prestataires
    /// </summary>
    public abstract class ControleurEchangePrestBase<TDefinition> : DataTransferControllerBase<TDefinition, NotificationEchangesPrest>
        where TDefinition : class
    {

        #region Constructeurs

        /// <summary>
        /// Keeps the data provider that derived controllers query for reference rows; the
        /// constructor without it leaves Fournisseur null, so such controllers must not reach
        /// provider calls.
        /// </summary>
        protected ControleurEchangePrestBase(TDefinition definition, IFournisseurDonneesEchangePrest fournisseur) : base(definition)
        {
            Fournisseur = fournisseur;
        }

        protected ControleurEchangePrestBase(TDefinition definition) : base(definition)
        {
        }
        #endregion

        #region Surcharge
        /// <summary>
        /// Permet de valider les données lors de l'importation
        /// </summary>
        /// <param name="container">Conteneur de données d'échanges</param>
        /// <returns>résultats des controles</returns>
        public override BusinessResult Control(IDataTransferContainer container)
        {
            //Résultat du contrôle
            var resultatContrôle = NotificationEchangeHelper.Initialiser();
            // Row errors are only carried into the report through the notification; Control itself
            // always returns an empty, successful result so the import goes on with the rows that
            // survived.
            resultatContrôle.DetailRapportConcept.GestionnaireErreur = Controler(container);
            // The notification is pushed before returning, so subscribers receive the control
            // outcome even though the caller sees success.
            this.Notifiable.OnNext(resultatContrôle);
            return new BusinessResult();
        }
        #endregion

        #region Méthodes abstraites
        /// <summary>
        /// Implementations delete rejected rows from the container and return the merged errors,
        /// which end up as the report's error handler.
        /// </summary>
        protected abstract BusinessResult Controler(IDataTransferContainer container);
        #endregion

        #region Propriétés

        /// <summary>
        /// Null when the definition-only constructor was used.
        /// </summary>
        protected IFournisseurDonneesEchangePrest Fournisseur { get; private set; }
        #endregion
    }
}
