using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using Lanlavik.Compta.ComptaGenerale.Common;
using Lanlavik.Compta.Common.Enumerations;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Common.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.Periodes;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED
{
    /// <summary>
    /// Rules for attaching, showing and detaching GED documents; storage work is delegated to the
    /// IFournisseurDocument and IFournisseurPeriode passed in.
    /// </summary>
    public  static class DocumentRules
    {
        #region Méthodes liées au libellé

        /// <summary>
        /// Retourne le libelle du bouton permettant d'attacher un document
        /// </summary>
        /// <param name="preferencesGenerales">préférences générales du CO</param>
        /// <returns>le libellé du bouton d'attachement</returns>
        public static string DonnerLibelleAttacherListeDocument(CO_PrefGenerale preferencesGenerales)
        {
            // The label depends on the online setting: without online document management the
            // button associates or dissociates; with it, it attaches.
            if (!EstGestionDocumentEnLigne(preferencesGenerales))
            {
                return
                    Lanlavik.ApplicationResources.Instance.GetString(
                        "ComptaGenerale.ComptaGenerale.GED.Document.AssocierDissocierDocument");
            }

            return
                Lanlavik.ApplicationResources.Instance.GetString(
                    "ComptaGenerale.ComptaGenerale.GED.Document.AttacherListeDocument");
        }

        /// <summary>
        /// Retourne le libelle du bouton permettant la consultation d'un document
        /// </summary>
        /// <param name="preferencesGenerales">préférences générales du CO</param>
        /// <returns>le libellé du bouton de consultation</returns>
        public static string DonnerLibelleConsulterDetacherListeDocument(CO_PrefGenerale preferencesGenerales)
        {
            // Without online document management the button only shows the document; with it, it
            // consults and detaches.
            if (!EstGestionDocumentEnLigne(preferencesGenerales))
            {
                return
                    Lanlavik.ApplicationResources.Instance.GetString(
                        "ComptaGenerale.ComptaGenerale.GED.Document.VisualiserDocument");
            }

            return
                Lanlavik.ApplicationResources.Instance.GetString(
                    "ComptaGenerale.ComptaGenerale.GED.Document.ConsulterDetacherListeDocument");
        }
        #endregion

        #region Méthodes pour la gestion des documents

        /// <summary>
        /// A null preferences object counts as not online. Online means either the mandatory flag
        /// or the DocumentsEnLigne setting is true.
        /// </summary>
        public static bool EstGestionDocumentEnLigne(CO_PrefGenerale preferencesGenerales)
        {
            var resultat = false;

            if (preferencesGenerales != null)
            {
                resultat = preferencesGenerales.EstDocumentsEnLigneObligatoire || preferencesGenerales.DocumentsEnLigne.Equals(true);
            }

            return resultat;
        }

        /// <summary>
        /// Gère l'attachement d'une liste de document à une escriture comptable ou un compte, etc...
        /// </summary>
        /// <param name="dossierId">dossier</param>
        /// /// <param name="periodeId">periode</param>
        /// <param name="cheminGed">données du chemin ged</param>
        /// <param name="estEnregLienDemande">Mise a jour cache demandée</param>
        /// <param name="entiteId">Entité</param>
        /// <param name="typeAssociation">Le type d'association du document</param>
        /// <param name="moduleAppelant">Le module qui appelle</param>
        /// <param name="listeDocAssocie">la liste de document associée</param>
        /// <param name="fournisseurDocument">fournisseur de document permettant d'attacher</param>
        /// <param name="fournisseurPeriode">fournisseur de periode permettant de charger la periode</param>
        /// <returns>résultat de l'opération, et la liste des documents selectionnés par l'utilisateur</returns>
        public static BusinessResult<List<Document>> AssocierListeDocument(Guid dossierId, Guid periodeId,
            InfosEmplacementDocumentsGed cheminGed, bool estEnregLienDemande, Guid entiteId,
            TypeAssociationDocument typeAssociation, GEDModuleAppelant moduleAppelant, List<Document> listeDocAssocie,
            IFournisseurDocument fournisseurDocument, IFournisseurPeriode fournisseurPeriode)
        {
            var resultat = new BusinessResult<List<Document>>();
            // A null list is replaced by an empty one, because the controls below may add the
            // documents already associated to it.
            if (Lanlavik.Data.EnumerableHelper.IsNullOrEmpty(listeDocAssocie))
            {
                listeDocAssocie = new List<Document>();
            }

            var resultatControles = PreparerEtControlerDonneesAvantAttachement(dossierId, periodeId, cheminGed,
                typeAssociation, estEnregLienDemande, entiteId, listeDocAssocie, fournisseurDocument,
                fournisseurPeriode);
            resultat.Merge(resultatControles);

            // Attaching happens only if no error was merged and the controls returned true; a
            // false value with no error stops here without attaching.
            if (resultat.IsSuccess && resultatControles.Value)
            {
                var resultatAttachement = fournisseurDocument.AttacherListeDocument(dossierId, periodeId,
                    listeDocAssocie, cheminGed, typeAssociation, moduleAppelant);
                resultat.Merge(resultatAttachement);

                // The cache and the viewer are refreshed only with the list of changed documents,
                // and only after a successful attach that returned a list.
                if (resultat.IsSuccess && resultatAttachement.Value != null)
                {
                    // on recupère la liste des doc à prendre en charge pour le traitement de mise à jour (nouvelle associations ou associations supprimées)
                    resultat.Value = fournisseurDocument.ObtenirListeDocumentAPrendreEnChargePourTraitementMiseAJour(resultatAttachement.Value, listeDocAssocie);

                    // The cache is updated before the viewer, so the viewer is refreshed from the
                    // new state.
                    fournisseurDocument.ActualiserCacheDocument(entiteId, periodeId, typeAssociation, resultat.Value, estEnregLienDemande);

                    fournisseurDocument.ActualiserVisionneuse(dossierId, entiteId, periodeId, typeAssociation,
                        resultat.Value, moduleAppelant, cheminGed);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Prépare et contrôle les données pour l'attachement (charge la période, charge les documents associés, etc...)
        /// </summary>
        /// <param name="dossierId">dossier</param>
        /// <param name="periodeId">periode</param>
        /// <param name="cheminGed">données du chemin ged</param>
        /// <param name="typeAssociation">type d'association</param>
        /// <param name="estEnregLienDemande">Mise a jour cache demandée</param>
        /// <param name="entiteId">Entité</param>
        /// <param name="listeDocAssocie">liste des documents associés</param>
        /// <param name="fournisseurDocument">fournisseur de document permettant d'attacher</param>
        /// <param name="fournisseurPeriode">fournisseur de periode permettant de charger la periode</param>
        /// <returns>true les données sont correctes (exemple : la periode existe), false sinon</returns>
        private static BusinessResult<bool> PreparerEtControlerDonneesAvantAttachement(
            Guid dossierId, Guid periodeId, InfosEmplacementDocumentsGed cheminGed,
            TypeAssociationDocument typeAssociation, bool estEnregLienDemande, Guid entiteId, List<Document> listeDocAssocie,
            IFournisseurDocument fournisseurDocument, IFournisseurPeriode fournisseurPeriode)
        {
            var result = new BusinessResult<bool>
            {
                Value = true
            };

            var resultPeriode = fournisseurPeriode.ChargerPeriodeParId(dossierId, periodeId);
            result.Merge(resultPeriode);
            // A missing period stops the attach with false, even when loading reported no error.
            if (!result.IsSuccess || resultPeriode.Value == null)
            {
                result.Value = false;
                return result;
            }

            // A parameter check failure returns false without adding an error to the result.
            if (!fournisseurDocument.ControlerParametreAttachementDocument(cheminGed, typeAssociation))
            {
                result.Value = false;
                return result;
            }

            // When link saving is requested, the documents already associated are appended to the
            // caller's list, so storage-mode checks and the later attach see both old and new
            // ones.
            if (estEnregLienDemande)
            {
                var resultDocAssocie = fournisseurDocument.ChargerListeDocumentAssocie(dossierId, entiteId, periodeId,
                    typeAssociation);
                result.Merge(resultDocAssocie);
                if (result.IsSuccess && resultDocAssocie.Value.IsNotNullOrEmpty())
                {
                    listeDocAssocie.AddRange(resultDocAssocie.Value);
                }
            }

            // The storage-mode check runs only if nothing before it failed.
            if (result.IsSuccess)
            {
                result.Merge(fournisseurDocument.ControlerModeStockageListeDocument(listeDocAssocie));
            }

            return result;
        }

        /// <summary>
        /// Vérifie que la liste des documents que l'on souhaite manipuler en fonction du paramétrage a bien tous les fichiers correspondants dans le dossier de l'ged id
        /// </summary>
        /// <param name="dossierId">Id du dossier dans lequel on cherche les documents</param>
        /// <param name="entiteId">Id de l'entité</param>
        /// <param name="periodeId">Id de la période associée</param>
        /// <param name="typeAssociationDocument">Type d'association document/ligne d'écriture</param>
        /// <param name="fournisseurDocument">Fournisseur de document pour les opérations liées aux documents</param>
        /// <returns>CR des controles</returns>
        public static BusinessResult EstPossibleManipulerDocumentSelonParametrageCourant(
            Guid dossierId, Guid entiteId, Guid periodeId, TypeAssociationDocument typeAssociationDocument,
            IFournisseurDocument fournisseurDocument)
        {
            var result = new BusinessResult();

            var resultDocAssocie = fournisseurDocument.ChargerListeDocumentAssocie(dossierId, entiteId, periodeId,
                typeAssociationDocument);
            result.Merge(resultDocAssocie);
            // The storage mode is checked only if the associated documents loaded without error.
            if (result.IsSuccess)
            {
                result.Merge(fournisseurDocument.ControlerModeStockageListeDocument(resultDocAssocie.Value));
            }

            return result;
        }

            /// <summary>
            /// Regarde s'il existe un document stocké en local
            /// </summary>
            /// <param name="listeDocument">La liste des documents à analyser</param>
            /// <returns>True : il y a au moins 1 document sotcké en local, False : aucun document</returns>
        public static bool ExisteDocumentStockeEnLocal(List<Document> listeDocument)
        {
            // A null or empty list means no local document. Any storage mode other than
            // CollaboratifComptaEnLigne counts as local.
            if (listeDocument.IsNotNullOrEmpty())
            {
                return listeDocument.Any(doc => doc.ModeStockage !=
                    EnumModeStockageFichier.CollaboratifComptaEnLigne);
            }

            return false;
        }

        /// <summary>
        /// Regarde s'il existe un document stocké en ligne Collaboratif
        /// </summary>
        /// <param name="listeDocument">La liste des documents à analyser</param>
        /// <returns>True : il y a au moins 1 document sotcké en ligne, False : aucun document</returns>
        public static bool ExisteDocumentStockeEnLigne(List<Document> listeDocument)
        {
            if (listeDocument.IsNotNullOrEmpty())
            {
                return listeDocument.Any(doc => doc.ModeStockage ==
                    EnumModeStockageFichier.CollaboratifComptaEnLigne);
            }

            return false;
        }

        /// <summary>
        /// Verifie si un document existe en base de données
        /// <param name="document">document recherché</param>
        /// <param name="fournisseurDocument">fournisseur de document permettant d'attacher</param>
        /// </summary>
        /// <returns>le résultat true si le document existe et false sinon</returns>
        public static BusinessResult<bool> ExisteDocumentEnBdd(Document document, IFournisseurDocument fournisseurDocument)
        {
            return fournisseurDocument.ExisteDocumentEnBdd(document);
        }

        /// <summary>
        /// Vérifie si l'on peut détacher le document depuis le viewer de document par rapport à son mode de stockage
        /// </summary>
        /// <param name="document">Le document à détacher</param>
        /// <returns>True : on peut détacher. False : sinon </returns>
        public static bool EstDocumentDetachableDepuisViewer(Document document)
        {
            // Only documents stored online can be detached from the viewer; a null document
            // cannot.
            return document != null && document.ModeStockage == EnumModeStockageFichier.CollaboratifComptaEnLigne;
        }

        /// <summary>
        /// Regarde s'il est possible de manipuler des documents :
        ///     -détacher
        ///     -visualiser
        ///     -géré depuis une écriture
        /// </summary>
        /// <param name="modeFonctionnementApplication">Le mode de fonctionnement de l'application</param>
        /// <param name="estDepuisApplicationExterne">estDepuisApplicationExterne</param>
        /// <param name="estGestionDocumentEnLigne">estGestionDocumentEnLigne</param>
        /// <returns>True : si la manipulation des documents est possible pour l'utilisateur. False : sinon</returns>
        public static bool EstPossibleManipulerDocumentEcriture(ModeFonctionnementApplication modeFonctionnementApplication,
            bool? estDepuisApplicationExterne, bool estGestionDocumentEnLigne)
        {
            // A call from an external application always denies. A null flag counts as not
            // external.
            var resultat = !estDepuisApplicationExterne.GetValueOrDefault();
            if (resultat)
            {
                switch (modeFonctionnementApplication)
                {
                    case ModeFonctionnementApplication.EnPreparation:
                        {
                            resultat = true;
                            break;
                        }
                    case ModeFonctionnementApplication.EnConsult:
                        {
                            resultat = true;
                            break;
                        }
                    case ModeFonctionnementApplication.EnExpert:
                        {
                            // In EnExpert mode, entry documents can be handled only when online
                            // document management is on; unknown modes deny.
                            resultat = estGestionDocumentEnLigne;
                            break;
                        }
                    default:
                        {
                            resultat = false;
                            break;
                        }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Regarde s'il est possible de manipuler des documents :
        ///     -détacher
        ///     -visualiser
        ///     -géré depuis un compte
        /// </summary>
        /// <param name="modeFonctionnementApplication">Le mode de fonctionnement de l'application</param>
        /// <param name="estDepuisApplicationExterne">estDepuisApplicationExterne</param>
        /// <returns>True : si la manipulation des documents est possible pour l'utilisateur. False : sinon</returns>
        public static bool EstPossibleManipulerDocumentCompte(ModeFonctionnementApplication modeFonctionnementApplication,
            bool? estDepuisApplicationExterne)
        {
            var resultat = !estDepuisApplicationExterne.GetValueOrDefault();
            if (resultat)
            {
                switch (modeFonctionnementApplication)
                {
                    // On retire l'usage de document "en ligne"
                    case ModeFonctionnementApplication.EnPreparation:
                        {
                            resultat = true;
                            break;
                        }
                    case ModeFonctionnementApplication.EnConsult:
                        {
                            resultat = true;
                            break;
                        }
                    case ModeFonctionnementApplication.EnExpert:
                        {
                            // For accounts, EnExpert mode always denies, unlike for entries.
                            resultat = false;
                            break;
                        }
                    default:
                        {
                            resultat = false;
                            break;
                        }
                }
            }

            return resultat;
        }

        /// <summary>
        /// Méthode de génération de Nom de document Url
        /// </summary>
        /// <param name="provenanceEcriture">Informations de provenance d'une Ecriture</param>
        /// <returns>Retourne un nom de fichier</returns>
        public static string GenererNomDocumentUrl(string provenanceEcriture)
        {
            var nomDoc = new StringBuilder("Facture_");
            nomDoc.Append(provenanceEcriture);
            nomDoc.Append("_");
            // The timestamp uses local time down to hundredths of a second, e.g.
            // "Facture_X_05032024_143012" plus "07".
            nomDoc.Append(DateTime.Now.ToString("ddMMyyyy_HHmmssff"));
            return nomDoc.ToString();
        }

        /// <summary>
        /// Méthode renvoyant un sous-ensemble des documents fournis en paramètre, composé des documents à envoyer vers PFD
        /// </summary>
        /// <param name="listeDocument">Liste de documents</param>
        /// <returns>Liste de documents</returns>
        public static IEnumerable<Document> ObtenirDocumentsPourEnvoyerVersPfd(IEnumerable<Document> listeDocument)
        {
            // Filtering is lazy and runs on each enumeration; a null or empty source yields
            // nothing.
            if (listeDocument.IsNotNullOrEmpty())
            {
                foreach (var document in listeDocument)
                {
                    if (EstDocumentPourEnvoyerVersPfd(document))
                    {
                        yield return document;
                    }
                }
            }
        }
        
        /// <summary>
        /// Vérifie si le document doit être envoyé vers PFD
        /// </summary>
        /// <param name="document">Liste de documents</param>
        /// <returns>Retourner Vrai si le document doit être envoyé vers PFD, Faux sinon.</returns>
        public static bool EstDocumentPourEnvoyerVersPfd(Document document)
        {
            // A document goes to PFD only if it is stored online and has no ReferenceId yet.
            return document.ModeStockage == EnumModeStockageFichier.CollaboratifComptaEnLigne &&
                   document.ReferenceId.IsNullOrEmpty();
        }
        
        /// <summary>
        /// Retourne le nom du fichier horodaté
        /// </summary>
        /// <param name="cheminFichier">le chemin du fichier</param>
        /// <returns>le nom du fichier horodaté</returns>
        public static string HorodaterNomFichier(string cheminFichier)
        {
            // A null path gives null. Other input goes to Path methods, which throw on invalid
            // path characters under .NET Standard 2.0.
            if(cheminFichier == null)
            {
                return null;
            }

            string fileName = Path.GetFileNameWithoutExtension(cheminFichier);
            string fileExt = Path.GetExtension(cheminFichier);
            // The stamp goes before the extension, so "a.pdf" becomes "a - 2024-03-05-143012.pdf".
            // Two calls in the same second give the same name.
            string horodatage = DateTime.Now.ToString(" - yyyy-MM-dd-HHmmss");
            return $"{fileName}{horodatage}{fileExt}";
        }

        /// <summary>
        /// Complète un HashSet des id des document
        /// </summary>
        /// <param name="setDocumentId">liste à completer</param>
        /// <param name="listeDocument">liste de documents</param>
        /// <returns>la liste des id documents complétée</returns>
        public static HashSet<Guid> CompleterHashSetDocumentId(HashSet<Guid> setDocumentId, List<Document> listeDocument)
        {
            // The set is filled in place and returned; a null set stays null, and ids already
            // present are ignored.
            if(setDocumentId != null && listeDocument.IsNotNullOrEmpty())
            {
                foreach (var document in listeDocument)
                {
                    setDocumentId.Add(document.Id);
                }
            }
            return setDocumentId;
        }
        #endregion
    }
}
