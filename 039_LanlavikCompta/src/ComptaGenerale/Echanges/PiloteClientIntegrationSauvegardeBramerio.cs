using System;
using Lanlavik.CFGIP.Common.Executable;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Enumerations;
using Lanlavik.Data;
using Lanlavik.Executable;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    /// <summary>
    /// Pilote d'exécution d'une intégration Bramerio.
    /// </summary>
    public class PiloteClientIntegrationSauvegardeBramerio : PiloteExtractionIntegrationClientBase<ContexteFichierVersSQLEchange, FournisseurFichierDonneesEchange, FournisseurSQLDonneesEchange, DefinitionEchangeFichierVersSQL, NotificationEchange>, IDisposable
    {
        #region Attributs
        
        /// <summary>
        /// Objet de type <see cref="FeuilleClientIntegrationSauvegardeBramerio"/> pour la gestion de l'exécution.
        /// </summary>
        private FeuilleClientIntegrationSauvegardeBramerio _executable;

        #endregion Attributs

        #region Constructeurs

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="PiloteClientIntegrationSauvegardeBramerio"/>.
        /// </summary>
        /// <param name="contexte">Objet de type <see cref="ContexteFichierVersSQLEchange"/> contenant les informations
        /// relatives à la source, la destination et aux règles de transformation.</param>
        public PiloteClientIntegrationSauvegardeBramerio(ContexteFichierVersSQLEchange contexte)
            : base(ModeExtractionIntegration.Integration, contexte)
        {
        }

        #endregion Constructeurs

        #region Propriétés

        /// <summary>
        /// Obtient la valeur retournée.
        /// </summary>
        public new BusinessResult ParametreRetour
        {
            get
            {
                // Null until ObtenirExecutable has been called, or when the return value is not a
                // BusinessResult. Being new, it hides the base property only for callers typed as
                // this class.
                return _executable != null ? _executable.ParametreRetour as BusinessResult : null;
            }
        }

        #endregion Propriétés

        #region Méthodes

        #region Héritage de ExecutableComponentBase

        /// <inheritdoc />
        public override IExecutable ObtenirExecutable()
        {
            // Each call replaces the stored instance. ParametreRetour reads and Dispose releases
            // only the latest one.
            _executable = new FeuilleClientIntegrationSauvegardeBramerio(Contexte, IdentifiantTraitement);

            return _executable;
        }

        /// <inheritdoc />
        public void Dispose()
        {
            Dispose(true);
            // Once Dispose has run, the finalizer has nothing left to do.
            System.GC.SuppressFinalize(this);
        }

        /// <inheritdoc />
        ~PiloteClientIntegrationSauvegardeBramerio() { Dispose(false); }

        /// <summary>
        /// Exécute les tâches définies par l'application associées à la libération ou à la redéfinition des ressources non managées.
        /// </summary>
        /// <param name="disposing">True pour une appel normal. False pour un appel d'un destructeur.</param>
        protected virtual void Dispose(bool disposing)
        {
            // From the finalizer (disposing false) the executable is left alone, since it may
            // already have been finalized.
            if (disposing && _executable != null)
            {
                _executable.Dispose();
            }
        }

        #endregion Héritage de ExecutableComponentBase

        #region Sous-classe

        /// <summary>
        /// Représente le module d'exécution de l'intégration Bramerio.
        /// </summary>
        private class FeuilleClientIntegrationSauvegardeBramerio : FeuillePiloteExtractionIntegrationClientFichierBase<ContexteFichierVersSQLEchange, FournisseurFichierDonneesEchange, FournisseurSQLDonneesEchange, DefinitionEchangeFichierVersSQL, NotificationEchange>
        {
            /// <inheritdoc />
            protected override TypeModule TypeModule
            {
                // This class overrides no post-execution step, so it neither moves nor deletes
                // anything in the work folder after a restore.
                get { return TypeModule.TraitementsSaisie; }
            }

            /// <inheritdoc />
            protected override Func<ContexteFichierVersSQLEchange, Guid, object> ObtenirMethodeTraitement()
            {
                return Lanlavik.ServiceModel.ServiceProviderHelper<IBramerioEchangeService>.Instance.RestaurerBramerio;
            }

            #region Constructeurs

            /// <summary>
            /// Initialise une nouvelle instance de la classe <see cref="FeuilleClientIntegrationSauvegardeBramerio"/>
            /// </summary>
            /// <param name="contexte">Contexte de génération de l'intégration</param>
            /// <param name="identifiantTraitement">Identifiant unique du traitement d'échange de données.</param>
            public FeuilleClientIntegrationSauvegardeBramerio(ContexteFichierVersSQLEchange contexte, Guid identifiantTraitement)
                : base(null, contexte, ModeExtractionIntegration.Integration, identifiantTraitement, false)
            {
            }

            #endregion Constructeurs
        }

        #endregion Sous-classe

        #endregion Méthodes
    }
}
