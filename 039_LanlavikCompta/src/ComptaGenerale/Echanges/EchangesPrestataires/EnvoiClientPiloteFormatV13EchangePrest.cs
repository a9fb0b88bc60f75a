namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires
{
    using Lanlavik.Compta.Common;
    using Lanlavik.Compta.Common.Echanges.ExtractionIntegration;
    using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.Common.Interop;
    using Lanlavik.Compta.ComptaGenerale.Common.Interop.Echange;
    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Constantes;
    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
    using Lanlavik.Data;
    using Lanlavik.Executable;
    using Lanlavik.IO;
    using Lanlavik.Notify;
    using System;
    using System.IO;
    using System.Text;

    /// <summary>
    ///     Pilote d'extraction client pour le format v13 du module d'échanges avec les prestataires.
    /// </summary>
    public class EnvoiClientPiloteFormatV13EchangePrest : PiloteExtractionIntegrationClientBase<ContexteSQLVersFichierFormatV13EchangePrest, FournisseurSupportSQLDonneesEchangePrest, FournisseurSupportFichierDonneesEchangePrest, DefinitionFormatV13EchangePrest, NotificationEchangesPrest>
    {
        #region Attributs

        /// <summary>
        ///     C'est la feuille concrète du pilote venant de la classe <see cref="FeuillePiloteExtractionClientFormatV13"/> appelée par cette classe. <br/>
        ///     Cet attribut est là pour récupérer le résultat de <see cref="FeuillePiloteExtractionClientFormatV13.Resultat"/>
        ///     par le biais de la méthode <see cref="ApresExecutionDerivee"/>. <br/>
        /// </summary>
        private FeuillePiloteExtractionClientFormatV13 _feuille;

        /// <summary>
        ///     Il contient le répertoire du module d'échange client sur le serveur distant .
        /// </summary>
        private DirectoryInfo _repertoireClient;
        #endregion Attributs

        #region Constructeurs

        /// <summary>
        ///     Contient le constructeur de la classe.
        /// </summary>
        /// <param name="contexte">
        ///     <para>Le nom du contexte étant : <see cref="ContexteSQLVersFichierFormatV13EchangePrest"/>. </para>
        ///     <para>
        ///         Il contient les informations nécessaires à la feuille de calcul fils provenant de la couche infrastructure, comme le fournisseur de support de type SQL. <br/>
        ///     </para>
        /// </param>
        public EnvoiClientPiloteFormatV13EchangePrest(ContexteSQLVersFichierFormatV13EchangePrest contexte) :
            this(contexte, null)
        {
        }

        /// <summary>
        ///        <para>Il contient le constructeur de la classe.</para>
        ///     <para>
        ///         Dans ce cas de figure l'application n'a pas besoin de passer un identifiant du traitement et il est déterminé par le constructeur. <br/>
        ///     </para>
        /// </summary>
        /// <param name="contexte">
        ///     <para>Le nom du contexte étant : <see cref="ContexteSQLVersFichierFormatV13EchangePrest"/>. </para>
        ///     <para>
        ///           Il contient les informations nécessaires à la feuille de calcul fils provenant de la couche infrastructure, comme le fournisseur de support de type SQL. <br/>
        ///     </para>
        /// </param>
        /// <param name="notifiable">
        ///     <para>
        ///         C'est un paramètre permettant de passer une instance de <see cref="EchangesPrestataires.Parametrages.NotificationEchangesPrest"/> permettant de notifier
        ///         des informations de traitement. <br/>
        ///     </para>
        /// </param>
        public EnvoiClientPiloteFormatV13EchangePrest(ContexteSQLVersFichierFormatV13EchangePrest contexte, NotifiableLinkedToIdBase<NotificationEchangesPrest> notifiable) :
            base(ModeExtractionIntegration.Extraction, contexte, notifiable)
        {
            ((NotifiableLinkedToIdBase<NotificationEchangesPrest>)this.Notifiable).LinkedId = this.IdentifiantTraitement;
        }

        /// <summary>
        ///     <para>Il contient le constructeur de la classe.</para>
        ///     <para>
        ///         Cette surcharge prend en paramètre un identifiant d'un traitement pour les situations où l'application a besoin de manière globale,
        ///         de connaitre l'identifiant du traitement pour d'autres besoins. <br/>
        ///         En dehors de ce besoin, les applications peuvent appeler l'autre constructeur sans utilisation de l'instance <paramref name="identifiantTraitement"/>.
        ///     </para>
        /// </summary>
        /// <param name="contexte">
        ///     <para>Le nom du contexte étant : <see cref="ContexteSQLVersFichierFormatV13EchangePrest"/>. </para>
        ///     <para>
        ///        Il contient les informations nécessaires à la feuille de calcul fils provenant de la couche infrastructure, comme le fournisseur de support de type SQL. <br/>
        ///     </para>
        /// </param>
        /// <param name="notifiable">
        ///     <para>
        ///         C'est un paramètre permettant de passer une instance de <see cref="EchangesPrestataires.Parametrages.NotificationEchangesPrest"/> permettant de notifier
        ///         des informations de traitement. <br/>
        ///     </para>
        /// </param>
        /// <param name="identifiantTraitement">
        ///     <para>
        ///         C'est un paramètre permettant de passer une instance de <see cref="Guid"/> permettant d'identifier le traitement. <br/>
        ///     </para>
        /// </param>
        public EnvoiClientPiloteFormatV13EchangePrest(ContexteSQLVersFichierFormatV13EchangePrest contexte, INotifiable<NotificationEchangesPrest> notifiable, Guid identifiantTraitement) :
            base(ModeExtractionIntegration.Extraction, contexte, notifiable, identifiantTraitement)
        {
        }
        #endregion Constructeurs

        #region Méthodes
        #region Méthodes publiques

        /// <inheritdoc/>
        public override IExecutable ObtenirExecutable()
        {
            // The sheet is kept in _feuille because ExtraireDocumentsAssocies later reads its
            // Resultat.
            if (this.Notifiable != null)
            {
                _feuille = new FeuillePiloteExtractionClientFormatV13(this.Contexte, this.IdentifiantTraitement, this.Notifiable);
            }
            else
            {
                _feuille = new FeuillePiloteExtractionClientFormatV13(this.Contexte, this.IdentifiantTraitement);
            }

            return _feuille;
        }

        /// <inheritdoc />
        protected override void AvantExecutionDerivee()
        {
            // Captured before the base pre-processing and kept for the post-execution steps, which
            // all work in this directory.
            _repertoireClient = this.Contexte.Destination.WorkDirectory;
            base.AvantExecutionDerivee();
        }

        /// <inheritdoc />
        protected override void ApresExecutionDerivee()
        {
            // Base post-processing runs first, before the package is unpacked and the interop
            // sends read the work directory.
            base.ApresExecutionDerivee();

            // Returns false only when a remote-service setup has no usable package or extraction
            // failed; in that case the failure was already notified and nothing else is sent.
            if (this.ExtrairePackageServiceDistant())
            {
                // on traite les immos et stocks avec documents associés uniquement s'il en reste dans le répertoire une fois le fichier service distant extrait.
                if (File.Exists(Path.Combine(_repertoireClient.FullName, CstEchangePrest.FichierDataTransfer)))
                {
                    this.TraiterEnvoiImmoStockEtDocsAssocies(this.Contexte, _repertoireClient);
                }
                else if (EchangeManagerBase.EstApplicationParametreeServiceDistant)
                {
                    var notification = new NotificationEchangesPrest();
                    var brWarning = new BusinessResult();
                    brWarning.AddError(0, "ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.FichierNonGenere");
                    notification.BusinessResult = brWarning;
                    this.Notifiable.OnNext(notification);
                }
            }
        }

        /// <summary>
        /// Traites l'envoi des immo et stock avec les documents associés.
        /// </summary>
        /// <param name="contexte">Le contexte de transfert.</param>
        /// <param name="repertoireTravail">Le répertoire de travail.</param>
        private void TraiterEnvoiImmoStockEtDocsAssocies(ContexteSQLVersFichierFormatV13EchangePrest contexte, DirectoryInfo repertoireTravail)
        {
            // When interop is not allowed, nothing is sent and no notification is raised.
            if (ApplicationHelper.EstInteropAutorise)
            {
                // The interop service is disposed once immos, stocks and documents have all been
                // sent, so all three calls share one instance.
                using (var echangeInteropService = new EchangeInteropService())
                {
                    var notification = new NotificationEchangesPrest();

                    notification.Message = this.ExtraireImmoStockEtDocsAssocies(contexte, repertoireTravail, echangeInteropService);
                    // BusinessResult stays null unless the combined message contains the warning
                    // text, so a plain report is notified without warning.
                    notification.BusinessResult = DetecterAvertissementDelphi(notification.Message);

                    this.Notifiable.OnNext(notification);
                }
            }
        }

        /// <summary>
        /// Détecte l'avertissement Delphi.
        /// </summary>
        /// <param name="message">Le message de Delphi.</param>
        /// <returns>Retours un résultat d'erreur.</returns>
        private static BusinessResult DetecterAvertissementDelphi(string message)
        {
            BusinessResult resultat = null;
            // Detection relies on the localized resource text appearing verbatim in the returned
            // message; a throw occurs if message is null, but the StringBuilder output never is.
            if (message.Contains(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.AvertissementDelphi")))
            {
                resultat = new BusinessResult();
                // Warning carries an empty text; the message itself holds the details.
                resultat.AddWarning(0, string.Empty);
            }

            return resultat;
        }

        /// <summary>
        /// Extraire les immo et stck avec les documents associés.
        /// </summary>
        /// <param name="contexte">Le contexte de transfert.</param>
        /// <param name="repertoireTravail">Le répertoire de travail.</param>
        /// <param name="echangeInteropService">Le service d'échanges d'interopérabilité</param>
        /// <returns>Retours l'extraction d'immo et stock avec les documents associés.</returns>
        private string ExtraireImmoStockEtDocsAssocies(ContexteSQLVersFichierFormatV13EchangePrest contexte, DirectoryInfo repertoireTravail, EchangeInteropService echangeInteropService)
        {
            var message = new StringBuilder();

            // Order fixes the report layout: immos, then stocks, then documents; each part is
            // empty when its option is not selected.
            message.Append(this.ExtraireImmobilisations(contexte, repertoireTravail, echangeInteropService));
            message.Append(this.ExtraireStocks(contexte, repertoireTravail, echangeInteropService));
            message.Append(this.ExtraireDocumentsAssocies(contexte, repertoireTravail, echangeInteropService));

            return message.ToString();
        }

        /// <summary>
        /// Extraire les immo.
        /// </summary>
        /// <param name="contexte">Le contexte de transfert.</param>
        /// <param name="repertoireTravail">Le répertoire de travail.</param>
        /// <param name="echangeInteropService">Le service d'échanges d'interopérabilité</param>
        /// <returns>Retours l'extraction des immo.</returns>
        private string ExtraireImmobilisations(ContexteSQLVersFichierFormatV13EchangePrest contexte, DirectoryInfo repertoireTravail, EchangeInteropService echangeInteropService)
        {
            var message = new StringBuilder();

            if (contexte.Definition.EstImmobilisationsSelectionne)
            {
                message.AppendLine(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.TraitementImmos"));
                // The boolean is true for every data type other than
                // ExerciceEnOuvertureModification. Trim removes surrounding blank lines the
                // interop may return.
                message.AppendLine(echangeInteropService.EnvoyerImmos(this.Contexte.Definition.CodeDossier, this.Contexte.Definition.CodeExercice1, this.Contexte.Definition.TypeDonneesImmos != ModeMajModule.ExerciceEnOuvertureModification, this.Contexte.Definition.DateDebutExercice1, repertoireTravail.FullName, this.DonnerLigneDOS(contexte.Definition.TailleNumeroCompte, contexte.Definition.GereGestion)).Trim());
            }

            return message.ToString();
        }

        /// <summary>
        /// Extraire les stocks.
        /// </summary>
        /// <param name="contexte">Le contexte de transfert.</param>
        /// <param name="repertoireTravail">Le répertoire de travail.</param>
        /// <param name="echangeInteropService">Le service d'échanges d'interopérabilité</param>
        /// <returns>Retours l'extraction des stocks.</returns>
        private string ExtraireStocks(ContexteSQLVersFichierFormatV13EchangePrest contexte, DirectoryInfo repertoireTravail, EchangeInteropService echangeInteropService)
        {
            var message = new StringBuilder();

            if (contexte.Definition.EstStocksSelectionne)
            {
                // Blank line separates the stocks section from any preceding immos section.
                message.AppendLine();
                message.AppendLine(ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.TraitementStocks"));
                // Unlike the immos call, this result is not trimmed.
                message.AppendLine(echangeInteropService.EnvoyerStocks(this.Contexte.Definition.CodeDossier, this.Contexte.Definition.CodeExercice1, repertoireTravail.FullName, this.DonnerLigneDOS(contexte.Definition.TailleNumeroCompte, contexte.Definition.GereGestion), contexte.Definition.EstApprovisionnementsSelectionne));
            }

            return message.ToString();
        }

        /// <summary>
        /// Extraire les Documents associés.
        /// </summary>
        /// <param name="contexte">Le contexte de transfert.</param>
        /// <param name="repertoireTravail">Le répertoire de travail.</param>
        /// <param name="echangeInteropService">Le service d'échanges d'interopérabilité</param>
        /// <returns>Retours l'extraction de documents associés.</returns>
        private string ExtraireDocumentsAssocies(ContexteSQLVersFichierFormatV13EchangePrest contexte, DirectoryInfo repertoireTravail, EchangeInteropService echangeInteropService)
        {
            var message = string.Empty;

            if (contexte.Definition.EstDocumentsAssociesSelectionne)
            {
                var resultat = this._feuille.Resultat;
                // Documents are sent only if the sheet succeeded with a value; otherwise this
                // section stays empty even when selected.
                if (resultat.IsSuccess && resultat.Value is not null)
                {
                    // ListeFichierEcriture is passed so that documents linked to entry files can
                    // be excluded.
                    var messageExercice1 = ExtraireDocumentsAssociespourUnExercice(contexte, repertoireTravail, echangeInteropService, this.Contexte.Definition.CodeExercice1, resultat.Value.ListeFichierEcriture);

                    var messageExercice2 = string.Empty;
                    // A selected second year with code 0 is treated as absent.
                    var contientExercice2 = contexte.Definition.EstExercice2Selectionne && contexte.Definition.CodeExercice2 != 0;
                    if (contientExercice2)
                    {
                        messageExercice2 = ExtraireDocumentsAssociespourUnExercice(contexte, repertoireTravail, echangeInteropService, this.Contexte.Definition.CodeExercice2, resultat.Value.ListeFichierEcriture);
                    }

                    // contientExercice2 tells the report builder whether the second-year message
                    // is to be included.
                    message = RapportEchangePrestRules.ConstruireMessageAvecResultatExtractions(RapportEchangePrestRules.DonnerTitreDocumentsAssocies(), contientExercice2, messageExercice1, messageExercice2);
                }
            }

            return message;
        }

        /// <summary>
        /// Extraire les Documents associés pour un exercice.
        /// </summary>
        /// <param name="contexte">Le contexte de transfert.</param>
        /// <param name="repertoireTravail">Le répertoire de travail.</param>
        /// <param name="echangeInteropService">Le service d'échanges d'interopérabilité</param>
        /// <param name="codeExercice">Le code de l'exercice</param>
        /// <param name="listeFichierEcriture">Les fichiers d'écriture pour exclure les documents GED liés</param>
        /// <returns>Retours l'extraction de documents associés.</returns>
        private string ExtraireDocumentsAssociespourUnExercice(ContexteSQLVersFichierFormatV13EchangePrest contexte, DirectoryInfo repertoireTravail, EchangeInteropService echangeInteropService, int codeExercice, string listeFichierEcriture)
        {
            // Only codeExercice varies between the two years; every other argument comes from the
            // definition.
            return echangeInteropService.EnvoyerGED(this.Contexte.Definition.CodeDossier, codeExercice, repertoireTravail.FullName, contexte.Definition.EstImmobilisationsSelectionne, contexte.Definition.EstContratsSelectionne, contexte.Definition.EstEmpruntsSelectionne, contexte.Definition.TypeDocumentsGEDEnvoyes, this.DonnerLigneDOS(contexte.Definition.TailleNumeroCompte, contexte.Definition.GereGestion), listeFichierEcriture);
        }

        /// <summary>
        /// Donne la ligne "DOS".
        /// </summary>
        /// <param name="tailleCompte">La taille du compte.</param>
        /// <param name="gereGestion">Si l'exercice à une gestion.</param>
        /// <returns>Retourne la ligne "DOS" initialisé.</returns>
        private string DonnerLigneDOS(int tailleCompte, bool gereGestion)
        {
            // Fixed-width "DOS" record passed to every interop send: 6-char tag, code padded/cut
            // to 7, label to 30, 8 spaces, account size right-aligned on 2 chars, then 1 or 0 for
            // gestion. Example: size 8 with gestion gives " 81"; size 12 without gives "120".
            // Sizes of 100 or more would widen the record by one char.
            return "DOS   " +
                InterpreteurFormatCOFTWHelper.AjusterLongueurChampEnvoi(this.Contexte.Definition.CodeDossier, 7, false) +
                InterpreteurFormatCOFTWHelper.AjusterLongueurChampEnvoi(this.Contexte.Definition.LibelleDossier, 30, false) + "        " +
                (tailleCompte < 10 ? " " : string.Empty) +
                tailleCompte.ToString() +
                ((gereGestion) ? 1 : 0).ToString();
        }

        /// <summary>
        /// Extrait le paquet envoyé par le service distant dans le répertoire client du serveur d'échanges.
        /// </summary>
        private bool ExtrairePackageServiceDistant()
        {
            // Without the remote-service setting there is no package to unpack and the method
            // returns true.
            if (EchangeManagerBase.EstApplicationParametreeServiceDistant)
            {
                var pathFichier = Path.Combine(_repertoireClient.FullName, CstEchangePrest.FichierTransfertServiceDistant);
                // An empty package file is handled like a missing one.
                if (File.Exists(pathFichier) && new FileInfo(pathFichier).Length > 0)
                {
                    try
                    {
                        // Unpacks into the same client directory, which is where the data-transfer
                        // file is then searched for.
                        FileSetHelper.ExtractFileSet(pathFichier, _repertoireClient.FullName);
                    }
                    catch (FileSetException)
                    {
                        var notification = new NotificationEchangesPrest();
                        var brError = new BusinessResult();
                        // Only FileSetException is caught; other exceptions propagate out of
                        // ApresExecutionDerivee.
                        brError.AddError(0, "ComptaGenerale.Echanges.EchangesPrestataires.EchangeRapportTraitement.Exception");
                        notification.BusinessResult = brError;
                        this.Notifiable.OnNext(notification);
                        return false;
                    }
                }
                else
                {
                    var notification = new NotificationEchangesPrest();
                    var brWarning = new BusinessResult();
                    // Though named as a warning, this is registered with AddError.
                    brWarning.AddError(0, "ComptaGenerale.Echanges.EchangesPrestataires.EnvoiEchangePrestErrors.PaquetNonTrouve");
                    notification.BusinessResult = brWarning;
                    this.Notifiable.OnNext(notification);
                    return false;
                }
            }

            return true;
        }
        #endregion Méthodes publiques
        #endregion Méthodes
    }
}
