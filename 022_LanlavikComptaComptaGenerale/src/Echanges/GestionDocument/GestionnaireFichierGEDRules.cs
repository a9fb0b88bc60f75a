using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Common.GED;
using Lanlavik.Compta.ComptaGenerale.Common.GEF;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.GED.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.GestionDocument
{
    /// <summary>
    /// Classement dans la GED des documents reçus : chaque document est déplacé du répertoire de travail
    /// vers l'emplacement GED de son type, emplacement interprété pour l'exercice de la période du document.
    /// </summary>
    public static class GestionnaireFichierGEDRules
    {
        /// <summary>
        /// Classe les documents reçus dans les emplacements de la GED.
        /// </summary>
        /// <param name="infosClassement">Infos de classement (documents, paramétrage des emplacements, périodes et exercices).</param>
        /// <returns>Les documents déplacés et ceux qui n'ont pas pu l'être.</returns>
        public static BusinessResult<RetourClassementDocument> ClasserDocuments(InfosClassementDocument infosClassement)
        {
            var resultat = new BusinessResult<RetourClassementDocument>
            {
                Value = new RetourClassementDocument
                {
                    ListeDocumentsDeplaces = new List<FileInfo>(),
                    ListeDocumentsNonDeplaces = new List<FileInfo>()
                }
            };

            if (infosClassement == null || infosClassement.ListeDocumentAClasser == null)
            {
                return resultat;
            }

            // Les emplacements ne sont interprétés qu'une fois par exercice.
            var emplacementsParExercice = new Dictionary<Guid, InfosEmplacementDocumentsGed>();

            foreach (Document document in infosClassement.ListeDocumentAClasser)
            {
                var fichier = new FileInfo(Path.Combine(infosClassement.RepertoireTravail ?? string.Empty, document.NomFichier ?? string.Empty));

                // Un document absent du répertoire de travail est déjà classé (ou n'a pas été reçu).
                if (!fichier.Exists)
                {
                    continue;
                }

                string repertoireDestination = DonnerRepertoireDestination(infosClassement, document, emplacementsParExercice, resultat);
                if (string.IsNullOrEmpty(repertoireDestination))
                {
                    resultat.Value.ListeDocumentsNonDeplaces.Add(fichier);
                    continue;
                }

                try
                {
                    Directory.CreateDirectory(repertoireDestination);
                    string cheminDestination = Path.Combine(repertoireDestination, fichier.Name);

                    // Un document de même nom déjà classé n'est pas écrasé.
                    if (File.Exists(cheminDestination))
                    {
                        resultat.Value.ListeDocumentsNonDeplaces.Add(fichier);
                    }
                    else
                    {
                        fichier.MoveTo(cheminDestination);
                        resultat.Value.ListeDocumentsDeplaces.Add(new FileInfo(cheminDestination));
                    }
                }
                catch (IOException)
                {
                    resultat.Value.ListeDocumentsNonDeplaces.Add(fichier);
                }
                catch (UnauthorizedAccessException)
                {
                    resultat.Value.ListeDocumentsNonDeplaces.Add(fichier);
                }
                catch (NotSupportedException)
                {
                    resultat.Value.ListeDocumentsNonDeplaces.Add(fichier);
                }
                catch (ArgumentException)
                {
                    resultat.Value.ListeDocumentsNonDeplaces.Add(fichier);
                }
            }

            return resultat;
        }

        /// <summary>
        /// Donne le message de notification des documents classés.
        /// </summary>
        /// <param name="listeDocuments">Documents classés.</param>
        public static string ObtenirNotifiationDocumentClasses(List<FileInfo> listeDocuments)
        {
            return ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.GestionDocument.GestionnaireFichierGED.DocumentsClasses", DonnerListeNomsDocuments(listeDocuments));
        }

        /// <summary>
        /// Donne le message de notification des documents qui n'ont pas pu être classés.
        /// </summary>
        /// <param name="listeDocuments">Documents non classés.</param>
        public static string ObtenirNotifiationDocumentNonClasses(List<FileInfo> listeDocuments)
        {
            return ApplicationResources.Instance.GetString("ComptaGenerale.Echanges.GestionDocument.GestionnaireFichierGED.DocumentsNonClasses", DonnerListeNomsDocuments(listeDocuments));
        }

        /// <summary>
        /// Copie les documents non classés dans le répertoire des rejets, pour qu'ils soient joints au fichier ZIP de rejet.
        /// </summary>
        /// <param name="listeDocuments">Documents à copier.</param>
        /// <param name="repertoireRejet">Répertoire des rejets.</param>
        public static BusinessResult CopierListeDocumentPourZIP(List<FileInfo> listeDocuments, string repertoireRejet)
        {
            var resultat = new BusinessResult();
            if (listeDocuments == null || listeDocuments.Count == 0 || string.IsNullOrEmpty(repertoireRejet))
            {
                return resultat;
            }

            try
            {
                Directory.CreateDirectory(repertoireRejet);
                foreach (FileInfo document in listeDocuments)
                {
                    if (document.Exists)
                    {
                        document.CopyTo(Path.Combine(repertoireRejet, document.Name), true);
                    }
                }
            }
            catch (IOException e)
            {
                resultat.AddError(COBusinessErrorKinds.ErreurInattendue, e.Message);
            }
            catch (UnauthorizedAccessException e)
            {
                resultat.AddError(COBusinessErrorKinds.ErreurInattendue, e.Message);
            }
            catch (NotSupportedException e)
            {
                resultat.AddError(COBusinessErrorKinds.ErreurInattendue, e.Message);
            }

            return resultat;
        }

        /// <summary>
        /// Donne le répertoire GED de destination d'un document : l'emplacement de son type, interprété pour
        /// l'exercice de sa période. Vide si la période ou l'emplacement est inconnu.
        /// </summary>
        private static string DonnerRepertoireDestination(InfosClassementDocument infosClassement, Document document, Dictionary<Guid, InfosEmplacementDocumentsGed> emplacementsParExercice, BusinessResult resultat)
        {
            Exercice exercice;
            if (!document.PeriodeId.HasValue || infosClassement.DicoPeriodeExercice == null || infosClassement.ParamDocumentGed == null
                || !infosClassement.DicoPeriodeExercice.TryGetValue(document.PeriodeId.Value, out exercice) || exercice == null)
            {
                return string.Empty;
            }

            InfosEmplacementDocumentsGed emplacements;
            if (!emplacementsParExercice.TryGetValue(exercice.Id, out emplacements))
            {
                var fournisseurDonnees = new FournisseurDonneesInterpreteurParamGedClient(infosClassement.DossierId, exercice.Id, ApplicationHelper.ModeFonctionnement);
                var resultatEmplacements = new InterpreteurParamDocumentGed(infosClassement.ParamDocumentGed, fournisseurDonnees).ObtenirInfosEmplacementDocumentsGed();
                resultat.Merge(resultatEmplacements);
                emplacements = resultatEmplacements.IsSuccess ? resultatEmplacements.Value : null;
                emplacementsParExercice[exercice.Id] = emplacements;
            }

            if (emplacements == null || !document.TypeEmplacement.HasValue)
            {
                return string.Empty;
            }

            switch (document.TypeEmplacement.Value)
            {
                case EnumTypeEmplacement.ComptaGenerale:
                    return emplacements.CheminEmplacementComptaGenerale;
                case EnumTypeEmplacement.Revision:
                    return emplacements.CheminEmplacementRevision;
                case EnumTypeEmplacement.Immo:
                    return emplacements.CheminEmplacementImmo;
                case EnumTypeEmplacement.Emprunts:
                case EnumTypeEmplacement.ContratEmprunt:
                    return emplacements.CheminEmplacementContratEmprunt;
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Donne les noms des documents, un par ligne.
        /// </summary>
        private static string DonnerListeNomsDocuments(List<FileInfo> listeDocuments)
        {
            return listeDocuments == null ? string.Empty : string.Join(Environment.NewLine, listeDocuments.Select(document => document.Name));
        }
    }
}
