namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    using Lanlavik.Compta.Common.Echanges.Commun;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents;
    using Lanlavik.Compta.ComptaGenerale.Echanges.Constantes;
    using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
    using Lanlavik.Data;
    using Lanlavik.Data.Transfer;
    using System.Collections.Generic;
    using System.Linq;

    /// <summary>
    /// Mise à niveau du contenu d'un échange prestataires de type Document Bannette.
    /// </summary>
    public class MiseANiveauFormatV13DocumentBannette : MiseANiveauFormatV13EchangePrestBase
    {
        /// <summary>
        /// Initialise une nouvelle instance de la classe <see cref="MiseANiveauFormatV13DocumentBannette"/>.
        /// </summary>
        /// <param name="fournisseur">Fournisseur des données des échanges prestataires.</param>
        /// <param name="definition">La définition du format V13.</param>
        public MiseANiveauFormatV13DocumentBannette(IFournisseurDonneesEchangePrest fournisseur, DefinitionFormatV13EchangePrest definition)
            : base(fournisseur, definition)
        {
        }

        #region Protected methodes

        /// <inheritdoc/>
        protected override BusinessResult MettreANiveauConteneur(IDataTransferContainer conteneur)
        {
            // Inbox documents are reconciled first. A null container gives an empty successful
            // result here, with no rows added.
            BusinessResult resultat = ConteneurDocumentBannetteVersEntiteDocumentBannette(conteneur);

            // Deletions are recorded only if the document step succeeded. Otherwise its failure is
            // returned as is and the deletion table is not read.
            if (resultat.IsSuccess)
            {
                resultat.Merge(ConteneurDocumentBannetteSupprimeVersEntiteDocumentBannetteSupprime(conteneur));
            }

            return resultat;
        }
        #endregion

        #region Private methods

        /// <summary>
        /// Traite les documents bannette.
        /// </summary>
        /// <param name="conteneur">Conteneur.</param>
        /// <returns>Résultat métier.</returns>
        private BusinessResult ConteneurDocumentBannetteVersEntiteDocumentBannette(IDataTransferContainer conteneur)
        {
            BusinessResult resultat = new BusinessResult();

            // The result stays successful when the container is null. Callers then see success
            // with nothing added.
            if (conteneur != null)
            {
                // The documents already stored for the dossier are what the container contents are
                // compared against.
                BusinessResult<List<DocumentBannette>> resultatRecuperationListeDocumentBannette = this.Fournisseur.ChargerListeDocumentBannetteDossier(this.Definition.DossierId);
                resultat.Merge(resultatRecuperationListeDocumentBannette);

                // A null list from the provider counts as nothing to compare. No rows are added
                // and the result stays successful.
                if (resultat.IsSuccess && resultatRecuperationListeDocumentBannette.Value != null)
                {
                    // Reference IDs already recorded as deleted are passed to the comparison
                    // below.
                    BusinessResult<HashSet<string>> resultatListeReferenceIdDocumentBannetteSupprime = ChargerSetReferenceIdDocumentBannetteSupprime();
                    resultat.Merge(resultatListeReferenceIdDocumentBannetteSupprime);

                    // If loading the deleted references fails, its errors are already merged into
                    // the result and no rows are added.
                    if (resultatListeReferenceIdDocumentBannetteSupprime.IsSuccess)
                    {
                        // Both sides are keyed by ReferenceId, so a container document and a
                        // stored one are matched by that reference, not by Id.
                        Dictionary<string, DocumentBannette> listeDocumentBannetteDepuisConteneurDicoParReferenceId = MiseANiveauDocumentBannetteRules.TransformerListeDocumentBannetteEnDicoParReferenceId(ExtraireListeDocumentBannetteDepuisConteneur(conteneur));
                        Dictionary<string, DocumentBannette> listeDocumentBannetteDepuisBaseDicoParReferenceId = MiseANiveauDocumentBannetteRules.TransformerListeDocumentBannetteEnDicoParReferenceId(resultatRecuperationListeDocumentBannette.Value);
                        ListeDocumentBannetteATraiter listeDocumentBannetteATraiter = MiseANiveauDocumentBannetteRules.ObtenirListeDocumentBannetteATraiter(listeDocumentBannetteDepuisConteneurDicoParReferenceId, listeDocumentBannetteDepuisBaseDicoParReferenceId, resultatListeReferenceIdDocumentBannetteSupprime.Value);
                        // The computed deletions and additions are appended to the container
                        // itself, which is changed in place.
                        AjouterTraitementDocumentBannette(conteneur, listeDocumentBannetteATraiter);
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Ajoute les lignes de traitements des documents bannette au conteneur.
        /// </summary>
        /// <param name="conteneur">Conteneur de données.</param>
        /// <param name="listeDocumentBannetteATraiter">Liste des documents bannette à traiter. </param>
        private static void AjouterTraitementDocumentBannette(IDataTransferContainer conteneur, ListeDocumentBannetteATraiter listeDocumentBannetteATraiter)
        {
            // Deletion rows are appended before addition rows. They carry only the Id, and the
            // other fields keep their default values.
            foreach (System.Guid idDocumentBannetteASupprimer in listeDocumentBannetteATraiter.ListeDocumentBannetteIdASupprimer)
            {
                conteneur.AddRow(EchangeDocumentBannette.NomEntite, new DocumentBannette { Id = idDocumentBannetteASupprimer }, Enumerations.TypeModification.Suppression);
            }

            foreach (var documentBannetteAAjouter in listeDocumentBannetteATraiter.ListeDocumentBannetteAAjouter)
            {
                conteneur.AddRow(EchangeDocumentBannette.NomEntite, documentBannetteAAjouter, Enumerations.TypeModification.Creation);
            }
        }

        /// <summary>
        /// Extrait la liste des documents bannette depuis le conteneur d'échange prestataires.
        /// </summary>
        /// <param name="conteneur">Le conteneur d'échange prestataires.</param>
        /// <returns>La liste des documents bannette.</returns>
        private List<DocumentBannette> ExtraireListeDocumentBannetteDepuisConteneur(IDataTransferContainer conteneur)
        {
            List<DocumentBannette> listeDocumentBannette = new List<DocumentBannette>();

            // DossierId is not read from the row. Every extracted document is attached to the
            // dossier of the current definition.
            foreach (IDataTransferContainerRow ligne in conteneur[EchangeDocumentBannette.NomTable])
            {
                listeDocumentBannette.Add(new DocumentBannette
                {
                    DossierId = Definition.DossierId,
                    Id = ligne.Field<System.Guid>(EchangeDocumentBannette.Id.ColumnName),
                    NomFichier = ligne.Field<string>(EchangeDocumentBannette.NomFichier.ColumnName),
                    ReferenceId = ligne.Field<string>(EchangeDocumentBannette.ReferenceId.ColumnName),
                    DateAjout = ligne.Field<System.DateTime>(EchangeDocumentBannette.DateAjout.ColumnName),
                    UtilisateurAjout = ligne.Field<string>(EchangeDocumentBannette.UtilisateurAjout.ColumnName),
                    DateEnvoiPrestataire = ligne.Field<System.DateTime?>(EchangeDocumentBannette.DateEnvoiPrestataire.ColumnName),
                });
            }

            return listeDocumentBannette;
        }

        /// <summary>
        /// Charge le set des références ID des documents bannettes supprimés.
        /// </summary>
        /// <returns>Le set des références ID des documents bannette supprimés (en base de données).</returns>
        private BusinessResult<HashSet<string>> ChargerSetReferenceIdDocumentBannetteSupprime()
        {
            // Value starts as an empty set, so callers always get a non-null set, even when
            // loading fails.
            BusinessResult<HashSet<string>> resultat = new BusinessResult<HashSet<string>>
            {
                Value = new HashSet<string>(),
            };

            BusinessResult<List<string>> resultatRecuperationListeReferenceIdDocumentBannetteSupprime = this.Fournisseur.ChargerListeReferenceIdDocumentBannetteSupprime(this.Definition.DossierId);
            resultat.Merge(resultatRecuperationListeReferenceIdDocumentBannetteSupprime);

            // A failed load or a null list leaves the set empty. Duplicate references collapse
            // into one entry.
            if (resultatRecuperationListeReferenceIdDocumentBannetteSupprime.IsSuccessAndNotNull)
            {
                foreach (var documentBannetteId in resultatRecuperationListeReferenceIdDocumentBannetteSupprime.Value)
                {
                    resultat.Value.Add(documentBannetteId);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Ajoute au conteneur les suppressions des documents bannette.
        /// </summary>
        /// <param name="conteneur">Conteneur.</param>
        /// <returns>Résultat métier.</returns>
        private BusinessResult ConteneurDocumentBannetteSupprimeVersEntiteDocumentBannetteSupprime(IDataTransferContainer conteneur)
        {
            BusinessResult resultat = new BusinessResult();

            // A missing table or a table with no rows means there are no deletions to record, and
            // the result stays successful.
            if (conteneur.TableExist(EchangeDocumentBannetteSupprime.NomTable) && conteneur.RowCount(EchangeDocumentBannetteSupprime.NomTable) > 0)
            {
                List<string> listeReferenceIdConteneur = ExtraireDocumentBannetteSupprimeDepuisConteneur(conteneur);
                if (!listeReferenceIdConteneur.IsNullOrEmpty())
                {
                    // The deleted references are loaded again here as a list. The set built during
                    // the document step is not reused.
                    BusinessResult<List<string>> resultatListeReferenceIdDocumentBannetteSupprime = Fournisseur.ChargerListeReferenceIdDocumentBannetteSupprime(this.Definition.DossierId);
                    resultat.Merge(resultatListeReferenceIdDocumentBannetteSupprime);

                    // At this point the result holds only this load's messages, so this checks
                    // that load alone.
                    if (resultat.IsSuccess)
                    {
                        AjouterDocumentBannetteSupprime(conteneur, listeReferenceIdConteneur, resultatListeReferenceIdDocumentBannetteSupprime.Value);    
                    }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Extrait du conteneur la liste des références ID des documents bannette supprimés.
        /// </summary>
        /// <param name="conteneur">Le conteneur de données.</param>
        /// <returns>La liste de références ID des documents bannette supprimés (en conteneur).</returns>
        private static List<string> ExtraireDocumentBannetteSupprimeDepuisConteneur(IDataTransferContainer conteneur)
        {
            List<string> listeReferenceId = new List<string>();
            foreach (IDataTransferContainerRow ligne in conteneur[EchangeDocumentBannetteSupprime.NomTable])
            {
                // References are copied as read, including duplicates and null values.
                listeReferenceId.Add(ligne.Field<string>(EchangeDocumentBannetteSupprime.ReferenceId.ColumnName));
            }

            return listeReferenceId;
        }

        /// <summary>
        /// Ajoute les lignes des documents bannette supprimés dans le conteneur de données de l'échange.
        /// </summary>
        /// <param name="conteneur">Le conteneur de données.</param>
        /// <param name="listeReferenceIdConteneur">La liste de références ID des documents bannette supprimés (en conteneur).</param>
        /// <param name="listeReferenceIdBase">La liste de références ID des documents bannette supprimés (en base de données).</param>
        private static void AjouterDocumentBannetteSupprime(IDataTransferContainer conteneur, List<string> listeReferenceIdConteneur, List<string> listeReferenceIdBase)
        {
            // Keeps only references not yet recorded in the database, and Except also drops
            // duplicates. Example: container A, B, A with database B gives A.
            var nouvelleListeDocumentBannetteASupprimer = listeReferenceIdConteneur.Except(listeReferenceIdBase).ToList();
            if (!nouvelleListeDocumentBannetteASupprimer.IsNullOrEmpty())
            {
                // The whole list goes in as one row of the deleted-document entity, not one row
                // per reference. Nothing is added when every reference is already known.
                conteneur.AddRow(EchangeDocumentBannetteSupprime.NomEntite, nouvelleListeDocumentBannetteASupprimer);
            }
        }
        #endregion
    }
}
