/*
 * Builds the tree of exchange treatments that move data between an SQL support and an exchange
 * file support. A derived class implements AjouterExecutables and calls one of two kinds of helper
 * from it. The extraction helpers wire an SQL extractor into a file integrator on the context
 * destination. The integration helpers wire a file extractor on the context source into an SQL
 * integrator, with an optional updater. Each helper copies the notification receiver, working
 * directory and return parameter onto the components it creates, so these three properties must
 * hold their final values before ObtenirExecutable runs. ObtenirExecutable then places every
 * queued treatment reporting NeedExecute under one composite notifier.
 */
using System.Collections.Generic;
using System.IO;
using Lanlavik.CFGIP.Common.Rules;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique.Enumerations;
using Lanlavik.Data.Transfer;
using Lanlavik.Executable;
using Lanlavik.Notify;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique
{
    public abstract class FournisseurExecutableEchangeBasique<TSource, TDestination, TDefinition, TParametreRetour, TNotification> :
        FournisseurExecutableExtractionIntegrationBase<DataTransferContextBase<TSource, TDestination, TDefinition>, TSource, TDestination, TDefinition>
        where TSource : IVersionProvider
        where TDestination : IVersionProvider
        where TDefinition : DefinitionEchangeBasique
        where TParametreRetour : ParametreRetourEchangeBasique, new()
        where TNotification : NotificationEchangeBasique, new()
    {
        #region Private Attributes

        /// <summary>
        /// Treatments queued by AjouterExecutable in call order; ObtenirExecutable walks them in
        /// that same order when filling the composite.
        /// </summary>
        private List<ExecutableEchangeBasique<TDefinition, TNotification, TParametreRetour>> executables = new List<ExecutableEchangeBasique<TDefinition, TNotification, TParametreRetour>>();

        #endregion Private Attributes

        #region Public Properties

        /// <summary>
        /// Single notification sink, assigned to the composite root, every treatment, and every
        /// extractor, integrator and updater wired here.
        /// </summary>
        public INotifiable<TNotification> RecepteurNotification { get; set; }
        /// <summary>
        /// Assigned to each treatment and SQL component at the moment it is added. Reassigning this
        /// property later does not reach components already added.
        /// </summary>
        public TParametreRetour ParametreRetour { get; set; }
        /// <summary>
        /// Copied at add time to each treatment and to each SQL extractor or integrator, the same
        /// way as ParametreRetour.
        /// </summary>
        public DirectoryInfo RepertoireTravail { get; set; }

        #endregion Public Properties

        #region Protected Methods

        protected FournisseurExecutableEchangeBasique()
        { }

        /// <summary>
        /// Called once per ObtenirExecutable call, after the composite root exists; implementations
        /// queue their treatments here through the helper methods below.
        /// </summary>
        protected abstract void AjouterExecutables();

        /// <summary>
        /// Ajoute un ExécutableEchange dans la liste
        /// </summary>
        /// <param name="executable">L'exécutable à ajouter</param>
        protected void AjouterExecutable(ExecutableEchangeBasique<TDefinition, TNotification, TParametreRetour> executable)
        {
            // A null treatment is ignored without error. The shared values are copied here, so
            // they must already be set when a helper is called.
            if (executable != null)
            {
                executable.Notifiable = RecepteurNotification;
                executable.RepertoireTravail = RepertoireTravail;
                executable.ParametreRetour = ParametreRetour;
                this.executables.Add(executable);
            }
        }

        /// <summary>
        /// Ajoute un ExécutableEchange pour extraction dans la liste
        /// </summary>
        /// <param name="conteneur">Conteneur contenant les données à importer</param>
        /// <param name="nomActionExtracteur">Nom de l'extracteur</param>
        /// <param name="extracteurSQL">Extracteur SQL</param>
        protected void AjouterExecutableExtraction<TNextKey>(string nomActionExtracteur, IDataTransferContainer conteneur, ExtracteurSQLEchangeBasique<TDefinition, TNotification, TParametreRetour, TNextKey> extracteurSQL)
        {
            // Defaults the report detail to ElementsTraites.
            this.AjouterExecutableExtraction(nomActionExtracteur, conteneur, extracteurSQL, TypeDetailDansRapport.ElementsTraites);
        }

        protected void AjouterExecutableExtraction<TNextKey>(string nomActionExtracteur, IDataTransferContainer conteneur, ExtracteurSQLEchangeBasique<TDefinition, TNotification, TParametreRetour, TNextKey> extracteurSQL, TypeDetailDansRapport TypeDetailRapport)
        {
            // The destination comes from the context through an as cast, so a destination of any
            // other type reaches the integrator as null.
            IntegrateurFichierEchangeBasique<TDefinition, TNotification> integrateurFichier = new IntegrateurFichierEchangeBasique<TDefinition, TNotification>(Contexte.Destination as FournisseurSupportFichierEchangeBasique);

            integrateurFichier.Notifiable = RecepteurNotification;
            extracteurSQL.Notifiable = RecepteurNotification;
            extracteurSQL.RepertoireTravail = RepertoireTravail;
            extracteurSQL.ParametreRetour = ParametreRetour;
            // The same detail level goes to the SQL extractor and, below, to the treatment, which
            // reports it in AfterExecute.
            extracteurSQL.TypeDetailRapport = TypeDetailRapport;

            // Uses the two-component constructor: the SQL extractor is the source, the file
            // integrator is the target, and there is no updater.
            ExecutableEchangeBasique<TDefinition, TNotification, TParametreRetour> executable = new ExecutableEchangeBasique<TDefinition, TNotification, TParametreRetour>(nomActionExtracteur, conteneur, extracteurSQL, integrateurFichier, Contexte.Definition);

            executable.TypeDetailRapport = TypeDetailRapport;

            AjouterExecutable(executable);
        }

        /// <summary>
        /// Ajoute un ExécutableEchange pour intégration dans la liste
        /// </summary>
        /// <param name="conteneur">Conteneur contenant les données à intégrer</param>
        /// <param name="nomActionIntegrateur">Nom de l'intégrateur</param>
        /// <param name="integrateurSQL">Intégrateur SQL</param>
        protected void AjouterExecutableIntegration(string nomActionIntegrateur, IDataTransferContainer conteneur, IntegrateurSQLEchangeBasique<TDefinition, TNotification, TParametreRetour> integrateurSQL)
        {
            // Defaults: no updater, ElementsTraites detail and paginated extraction.
            this.AjouterExecutableIntegration(nomActionIntegrateur, conteneur, integrateurSQL, null, TypeDetailDansRapport.ElementsTraites, false);
        }

        protected void AjouterExecutableIntegration(string nomActionIntegrateur, IDataTransferContainer conteneur, IntegrateurSQLEchangeBasique<TDefinition, TNotification, TParametreRetour> integrateurSQL, DataTransferUpdaterBase<TDefinition, TNotification> updateur)
        {
            // Same defaults as the previous overload, but with the supplied updater.
            this.AjouterExecutableIntegration(nomActionIntegrateur, conteneur, integrateurSQL, updateur, TypeDetailDansRapport.ElementsTraites, false);
        }

        /// <summary>
        /// Ajoute un ExécutableEchange pour intégration dans la liste
        /// </summary>
        /// <param name="conteneur">Conteneur contenant les données à intégrer</param>
        /// <param name="nomActionIntegrateur">Nom de l'intégrateur</param>
        /// <param name="integrateurSQL">Intégrateur SQL</param>
        /// <param name="updateur">Updateur des données SQL</param>
        /// <param name="forcerExtractionNonPaginee">Indique si l'extraction doit se faire en non-paginé</param>
        protected void AjouterExecutableIntegration(string nomActionIntegrateur, IDataTransferContainer conteneur, IntegrateurSQLEchangeBasique<TDefinition, TNotification, TParametreRetour> integrateurSQL, DataTransferUpdaterBase<TDefinition, TNotification> updateur, TypeDetailDansRapport TypeDetailRapport, bool forcerExtractionNonPaginee)
        {
            // The file extractor reads the context source. When forcerExtractionNonPaginee is true
            // and its first Extract succeeds, it calls the base extraction repeatedly until that
            // returns false, then reports true, so the whole file reaches the container in a
            // single Extract call.
            ExtracteurFichierEchangeBasique<TDefinition, TNotification> extracteurSQL = new ExtracteurFichierEchangeBasique<TDefinition, TNotification>(Contexte.Source as FournisseurSupportFichierEchangeBasique, Contexte.Definition, forcerExtractionNonPaginee);

            extracteurSQL.Notifiable = RecepteurNotification;
            integrateurSQL.Notifiable = RecepteurNotification;
            integrateurSQL.RepertoireTravail = RepertoireTravail;
            integrateurSQL.ParametreRetour = ParametreRetour;
            integrateurSQL.TypeDetailRapport = TypeDetailRapport;

            // The updater is optional. When it is null, only its notification wiring is skipped,
            // and null is still passed to the constructor that takes an updater.
            if (updateur != null)
            {
                updateur.Notifiable = RecepteurNotification;
            }

            ExecutableEchangeBasique<TDefinition, TNotification, TParametreRetour> executable = new ExecutableEchangeBasique<TDefinition, TNotification, TParametreRetour>(nomActionIntegrateur, conteneur, extracteurSQL, updateur, integrateurSQL, Contexte.Definition);

            executable.TypeDetailRapport = TypeDetailRapport;

            AjouterExecutable(executable);
        }

        #endregion Protected Methods

        #region IExecutableProvider implementation

        public override IExecutable ObtenirExecutable()
        {
            // A new composite is created on each call and gets the shared receiver before any
            // treatment is added.
            NotifieurCompositeExecutableEchangeBasique<TNotification> executableRoot = new NotifieurCompositeExecutableEchangeBasique<TNotification>();
            executableRoot.Notifiable = RecepteurNotification;

            AjouterExecutables();

            foreach (ExecutableEchangeBasique<TDefinition, TNotification, TParametreRetour> exec in executables)
            {
                // Treatments whose NeedExecute is false are left out of the composite but remain
                // in the queued list.
                if (exec.NeedExecute)
                {
                    executableRoot.Add(exec);
                }
            }

            return executableRoot;
        }

        #endregion IExecutableProvider implementation
    }
}
