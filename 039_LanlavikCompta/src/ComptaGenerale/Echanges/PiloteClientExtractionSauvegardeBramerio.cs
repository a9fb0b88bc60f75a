using System;
using System.IO;
using Lanlavik.CFGIP.Common.Executable;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Enumerations;
using Lanlavik.Data;
using Lanlavik.Executable;

namespace Lanlavik.Compta.ComptaGenerale.Echanges
{
    /// <summary>
    /// Pilote d'exécution d'une sauvegarde Bramerio.
    /// </summary>
    public class PiloteClientExtractionSauvegardeBramerio : PiloteExtractionIntegrationClientBase<ContexteSQLVersFichierEchange, FournisseurSQLDonneesEchange, FournisseurFichierDonneesEchange, DefinitionEchangeSQLVersFichier, NotificationEchange>, IDisposable
    {
        #region Attributs
        
        /// <summary>
        /// Objet de type <see cref="FeuilleClientExtractionSauvegardeBramerio"/> pour la gestion de l'exécution.
        /// </summary>
        private FeuilleClientExtractionSauvegardeBramerio _executable;

        #endregion Attributs

        #region Constructeurs

        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="PiloteClientExtractionSauvegardeBramerio"/>.
        /// </summary>
        /// <param name="contexte">Objet de type <see cref="ContexteSQLVersFichierEchange"/> contenant les informations
        /// relatives à la source, la destination et aux règles de transformation.</param>
        public PiloteClientExtractionSauvegardeBramerio(ContexteSQLVersFichierEchange contexte)
            : base(ModeExtractionIntegration.Extraction, contexte)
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
            _executable = new FeuilleClientExtractionSauvegardeBramerio(Contexte, IdentifiantTraitement);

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
        ~PiloteClientExtractionSauvegardeBramerio() { Dispose(false); }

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
        /// Représente le module d'exécution de la sauvegarde Bramerio.
        /// </summary>
        private class FeuilleClientExtractionSauvegardeBramerio : FeuillePiloteExtractionIntegrationClientFichierBase<ContexteSQLVersFichierEchange, FournisseurSQLDonneesEchange, FournisseurFichierDonneesEchange, DefinitionEchangeSQLVersFichier, NotificationEchange>
        {
            /// <inheritdoc />
            protected override TypeModule TypeModule
            {
                get { return TypeModule.TraitementsSaisie; }
            }

            /// <inheritdoc />
            protected override Func<ContexteSQLVersFichierEchange, Guid, object> ObtenirMethodeTraitement()
            {
                return Lanlavik.ServiceModel.ServiceProviderHelper<IBramerioEchangeService>.Instance.SauvegarderBramerio;
            }

            #region Constructeurs

            /// <summary>
            /// Initialise une nouvelle instance de la classe <see cref="FeuilleClientExtractionSauvegardeBramerio"/>
            /// </summary>
            /// <param name="contexte">Contexte de génération de l'extraction</param>
            /// <param name="identifiantTraitement">Identifiant unique du traitement d'échange de données.</param>
            public FeuilleClientExtractionSauvegardeBramerio(ContexteSQLVersFichierEchange contexte, Guid identifiantTraitement)
                : base(null, contexte, ModeExtractionIntegration.Extraction, identifiantTraitement, false)
            {
            }

            #endregion Constructeurs

            #region Méthodes

            /// <summary>
            /// Traitement réalisé à la fin de l'exécution du traitement.
            /// </summary>
            protected override void ApresExecutionDerivee()
            {
                // The base step runs first, before the archive is moved or the folder removed.
                base.ApresExecutionDerivee();

                // The return value must be a BusinessResult<bool>. A null or any other type makes
                // this cast throw. Only a true value keeps the archive.
                if (((BusinessResult<bool>)ParametreRetour).Value)
                {
                    // The archive must leave the work folder before the recursive delete below, or
                    // it is removed with it. File.Move throws if a file of that name already
                    // exists in the parent folder, and the work folder is then not deleted.
                    File.Move(Path.Combine(Contexte.Destination.WorkDirectory.FullName, CstBramerioEchange.ArchiveSauvegardeNom), Path.Combine(Contexte.Destination.WorkDirectory.Parent.FullName, CstBramerioEchange.ArchiveSauvegardeNom));
                }
                // Runs whatever the result, so after a failed save the archive is deleted along
                // with the work folder.
                Contexte.Destination.WorkDirectory.Delete(true);
            }

            #endregion Méthodes
        }

        #endregion Sous-classe

        #endregion Méthodes
    }
}
