using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Documents;
using Lanlavik.Data;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.MisesANiveau
{
    /// <summary>
    /// Gestion des rule concernant la mise à niveau des documents de bannette
    /// </summary>
    public static class MiseANiveauDocumentBannetteRules
    {
        /// <summary>
        /// Fonction de calcul des documents bannette à ajouter (nouveau ou version plus jeune que celle existante) et à supprimer (supprimé dans le dossier ou version plus vieille que celle existante)
        /// </summary>
        /// <param name="dicoDocumentBannetteAIntegrer">Liste des documents bannette contenus dans le fichier et à intégrer</param>
        /// <param name="dicoDocumentBannetteBDD">Liste des documents bannettes en base de données</param>
        /// <param name="setReferenceIdSupprimeBDD">Liste des documents reférencés supprimés d'un dossier reçu</param>
        /// <returns>listeDocumentBannetteATraiter : contenant la liste des éléments à ajouter et la liste des identifiants à supprimer</returns>
        public static ListeDocumentBannetteATraiter ObtenirListeDocumentBannetteATraiter(Dictionary<string, DocumentBannette> dicoDocumentBannetteAIntegrer, Dictionary<string, DocumentBannette> dicoDocumentBannetteBDD,
                                                                                        HashSet<string> setReferenceIdSupprimeBDD)
        {
            // Both lists start empty and never null, so callers can enumerate them even when
            // nothing changes.
            var listeDocumentBannetteATraiter = new ListeDocumentBannetteATraiter()
            {
                ListeDocumentBannetteAAjouter = new List<DocumentBannette>(),
                ListeDocumentBannetteIdASupprimer = new List<Guid>()
            };

            // Additions are computed first, and they may already queue database ids for removal
            // when a newer version replaces an older one. The removal pass then adds to that same
            // list.
            ObtenirListeDocumentsAIntegrer(dicoDocumentBannetteAIntegrer, dicoDocumentBannetteBDD, setReferenceIdSupprimeBDD, listeDocumentBannetteATraiter);
            ObtenirListeDocumentsASupprimer(dicoDocumentBannetteAIntegrer, dicoDocumentBannetteBDD, listeDocumentBannetteATraiter);

            return listeDocumentBannetteATraiter;
        }

        /// <summary>
        /// Fonction de transformation d'une liste en un dictionnaire<, ligne contenue dans la liste>
        /// </summary>
        /// <param name="listeDocumentBannette">liste de documents bannette remplie</param>
        /// <returns>Dictionnaire<, ligne>dont la clé est la référence id du document bannette </returns>
        public static Dictionary<string, DocumentBannette> TransformerListeDocumentBannetteEnDicoParReferenceId(List<DocumentBannette> listeDocumentBannette)
        {
            var dicoDocBannetteParReferenceId = new Dictionary<string, DocumentBannette>();
            if (listeDocumentBannette.IsNotNullOrEmpty())
            {
                foreach (var docuemntBannette in listeDocumentBannette)
                {
                    // Add throws on a duplicate reference id, so the list must hold each reference
                    // only once.
                    dicoDocBannetteParReferenceId.Add(docuemntBannette.ReferenceId, docuemntBannette);
                }
            }

            return dicoDocBannetteParReferenceId;
        }

        /// <summary>
        /// Obtenir la liste des variables documents de bannette à intégrer
        /// </summary>
        /// <param name="dicoDocumentBannetteAIntegrer">Dictionnaire de document de bannette à intégrer</param>
        /// <param name="dicoDocumentBannetteBDD">Dictionnaire de document de bannette de la base de données</param>
        /// <param name="setReferenceIdSupprimeBDD">Ensemble des documents bannette supprimés en base de données</param>
        /// <param name="listeDocumentBannetteATraiter">Objet contenant la liste des documents à ajouter ou supprimer</param>
        private static void ObtenirListeDocumentsAIntegrer(Dictionary<string, DocumentBannette> dicoDocumentBannetteAIntegrer, Dictionary<string, DocumentBannette> dicoDocumentBannetteBDD,
                                                            HashSet<string> setReferenceIdSupprimeBDD, ListeDocumentBannetteATraiter listeDocumentBannetteATraiter)
        {
            foreach (var documentBannetteAIntegrer in dicoDocumentBannetteAIntegrer)
            {
                // This is a linear lookup by key through Equals, which is case-sensitive.
                // FirstOrDefault on a dictionary yields a default pair with a null value when the
                // key is absent.
                var documentBannetteBdd = dicoDocumentBannetteBDD.FirstOrDefault(db => db.Key.Equals(documentBannetteAIntegrer.Key));

                // A document not in the database is added only if it has never been sent to the
                // provider and its reference was not deleted from the folder. A deleted document
                // therefore does not come back.
                if (documentBannetteBdd.Value == null)
                {
                    // Cas où le document de bannette n'est pas présent en base de données
                    if (!documentBannetteAIntegrer.Value.DateEnvoiPrestataire.HasValue
                        && !setReferenceIdSupprimeBDD.Contains(documentBannetteAIntegrer.Value.ReferenceId))
                    {
                        // Stamping the send date marks the document as known to the provider,
                        // which makes it eligible for removal later.
                        documentBannetteAIntegrer.Value.DateEnvoiPrestataire = DateTime.Now;
                        listeDocumentBannetteATraiter.ListeDocumentBannetteAAjouter.Add(documentBannetteAIntegrer.Value);
                    }
                }
                else if (DateTime.Compare(documentBannetteAIntegrer.Value.DateAjout, documentBannetteBdd.Value.DateAjout) > 0)
                {
                    // Cas où le document de bannette est plus récentent que celui en base de données
                    listeDocumentBannetteATraiter.ListeDocumentBannetteIdASupprimer.Add(documentBannetteBdd.Value.Id);
                    // For the same reference, the file version replaces the database version only
                    // when its added date is strictly later. An equal or older date changes
                    // nothing.
                    documentBannetteAIntegrer.Value.DateEnvoiPrestataire = DateTime.Now;
                    listeDocumentBannetteATraiter.ListeDocumentBannetteAAjouter.Add(documentBannetteAIntegrer.Value);
                }
            }
        }

        /// <summary>
        /// Obtenir la liste des variables documents de bannette à supprimer
        /// </summary>
        /// <param name="dicoDocumentBannetteAIntegrer">Dictionnaire de document de bannette à intégrer</param>
        /// <param name="dicoDocumentBannetteBDD">Dictionnaire de document de bannette de la base de données</param>
        /// <param name="listeDocumentBannetteATraiter">Objet contenant la liste des documents à ajouter ou supprimer</param>
        private static void ObtenirListeDocumentsASupprimer(Dictionary<string, DocumentBannette> dicoDocumentBannetteAIntegrer, Dictionary<string, DocumentBannette> dicoDocumentBannetteBDD,
                                                            ListeDocumentBannetteATraiter listeDocumentBannetteATraiter)
        {
            foreach (var documentBannetteBdd in dicoDocumentBannetteBDD)
            {
                // Only documents already sent to the provider can be removed. Local documents that
                // were never sent stay, even when the file does not contain them.
                if (documentBannetteBdd.Value.DateEnvoiPrestataire.HasValue)
                {
                    var documentBannetteAIntegrer = dicoDocumentBannetteAIntegrer.FirstOrDefault(db => db.Key.Equals(documentBannetteBdd.Key));
                    // A sent document that is missing from the file is taken as deleted on the
                    // other side and is queued for removal.
                    if (documentBannetteAIntegrer.Value == null)
                    {
                        listeDocumentBannetteATraiter.ListeDocumentBannetteIdASupprimer.Add(documentBannetteBdd.Value.Id);
                    }
                }
            }
        }
    }
}
