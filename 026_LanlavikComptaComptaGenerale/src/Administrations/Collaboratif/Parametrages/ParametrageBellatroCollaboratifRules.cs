using Lanlavik.Compta.Common;
using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
using Lanlavik.Data;
using Lanlavik.GI.External.GestionInterne.Tiers;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.Collaboratif.Parametrages
{
    /// <summary>
    /// Règles de l'administration des parametres collaboratif Telrelor
    /// </summary>
    public static class ParametrageBellatroCollaboratifRules
    {       
        /// <summary>
        /// Préparation de l'URL pour le paramétrage Collaboratif.
        /// </summary>        
        /// <param name="urlCollaboratif">Url du collaboratif saisie par l'utilisateur</param>    
        public static string PreparationUrlCollaboratif(string urlCollaboratif)
        {
            // Spaces are stripped first, and a null or empty input becomes an empty string here.
            string urlPreparee = CorrigerUrl(urlCollaboratif);

            // Adaptation de l'URL avec les préfixes http:// ou https:// si nécessaire
            if (!urlPreparee.StartsWith("http://", System.StringComparison.OrdinalIgnoreCase)
                && !urlPreparee.StartsWith("https://", System.StringComparison.OrdinalIgnoreCase)
                && !urlPreparee.StartsWith("www.", System.StringComparison.OrdinalIgnoreCase))
            {
                urlPreparee = "https://" + urlPreparee;
            }

            if (urlPreparee.StartsWith("http://", System.StringComparison.OrdinalIgnoreCase))
            {
                urlPreparee = urlPreparee.Remove(0, "http://".Length);
                urlPreparee = "https://" + urlPreparee;
            }

            if (urlPreparee.StartsWith("www.", System.StringComparison.OrdinalIgnoreCase))
            {
                urlPreparee = "https://" + urlPreparee;
            }

            if (!string.Equals(urlPreparee.Last().ToString(), "/", System.StringComparison.OrdinalIgnoreCase))
            {
                // Adaptation - erreur système facturation électronique si absence de '/' à la fin de l'url
                urlPreparee += "/";
            }

            return urlPreparee;
        }


        /// <summary>
        /// Préparation de l'URI .NET pour le paramétrage Collaboratif à partir d'une URL saisie par l'utilisateur.
        /// </summary>        
        /// <param name="urlCollaboratif">Url du collaboratif saisie par l'utilisateur</param>    
        public static BusinessResult<Uri> PreparationUriAPartirUrl(string urlCollaboratif)
        {
            // Null or empty input returns a result with no error and a null Value, so callers must
            // check Value as well as success.
            BusinessResult<Uri> result = new BusinessResult<Uri>();
            if (!string.IsNullOrEmpty(urlCollaboratif))
            {
                // RelativeOrAbsolute accepts almost any string, so the error branch is rarely
                // reached.
                if (Uri.TryCreate(ParametrageBellatroCollaboratifRules.PreparationUrlCollaboratif(urlCollaboratif), UriKind.RelativeOrAbsolute, out Uri uri))
                {
                    result.Value = uri;
                }
                else
                {
                    result.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Administrations.Collaboratif.Parametrages.SaisieParametrageBellatroCollaboratifUIForm.UrlIncorrecte");
                }
            }
            return result;
        }

        /// <summary>
        /// Construire l'url pour télécharger le setup tortalia_fah utilisé pour le transfert de dossier 
        /// </summary>
        /// <param name="urlInterfaceWindows">interface windows isagriweb saisie par l'utilisateur (old ws)</param>
        /// <param name="estBaseCollab">Utiliser la base opérationnel collaboratif</param>
        /// <param name="millesimeVersionne">millesime versionné</param>
        public static string ConstruireUrlTelechargementSetupTortaliaFAH(string urlInterfaceWindows, bool estBaseCollab, string millesimeVersionne)
        {
            // Returns null when no interface address was entered.
            string urlTelechargementDernierSetup = null;
            if (!string.IsNullOrEmpty(urlInterfaceWindows))
            {
                string tempPreparationUrlCollaboratif = ParametrageBellatroCollaboratifRules.PreparationUrlCollaboratif(urlInterfaceWindows);
                if (!string.IsNullOrEmpty(tempPreparationUrlCollaboratif))
                {
                    // The segment picks the collaborative or production base for the setup
                    // download.
                    string baseChoisie = estBaseCollab ? "Collab" : "Prod";
                    urlTelechargementDernierSetup = string.Format(
                        CultureInfo.InvariantCulture,
                        "{0}SetupClient/{1}/{2}",
                        tempPreparationUrlCollaboratif,
                        baseChoisie,
                        millesimeVersionne);
                }
                
            }
                      
            return urlTelechargementDernierSetup;
        }

        /// <summary>
        /// Filtrer la liste des dossiers accessibles pour l’utilisateur en fonction de l’état des dossiers collaboratif.
        /// </summary>
        /// <param name="listeDossierAccessibleGI">Liste des dossiers accessibles pour l’utilisateur</param>
        /// <param name="listeClientCollaboratifAVerifier">Liste de clientCollaboratifId à vérifier matching avec les dossierId</param>
        /// <param name="dicoEtatDossier">Dictionnaire de l'état du dossier cda au niveau 1 clientCollaboratifId</param>
        public static BusinessResult<List<Guid>> VerifierListeDossierAccesibleCollaboratif(
            List<Guid> listeDossierAccessibleGI,
            List<Guid> listeClientCollaboratifAVerifier,
            Dictionary<Guid, TypeDossierTransfert> dicoEtatDossier)
        {
            BusinessResult<List<Guid>> resultatVerification = new BusinessResult<List<Guid>>();
            resultatVerification.Value = new List<Guid>();
            List<Guid> listeClientCollaboratifBloque = new List<Guid>();

            // Despite the list name, a client counts as "bloque" here when its transfer state is
            // Ok; only those clients can end up in the result.
            foreach (Guid clientCollaboratifV1 in listeClientCollaboratifAVerifier)
            {
                if (dicoEtatDossier.Any(d => GuidHelper.IsEqual(clientCollaboratifV1, d.Key)
                                         && d.Value == TypeDossierTransfert.Ok))
                {
                    listeClientCollaboratifBloque.Add(clientCollaboratifV1);
                }
            }

            // With no accessible files, the message depends on how many clients were checked and
            // whether any is in state Ok.
            if (listeDossierAccessibleGI.Count == 0)
            {
                if (!listeClientCollaboratifBloque.HasElement())
                {
                    resultatVerification.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Administrations.Entreprises.Collaboratif.ToutDossierCollaboratifAccesBloqueEtEnCopie");
                }
                else if (listeClientCollaboratifAVerifier.Count == 1 && listeClientCollaboratifBloque.HasElement())
                {
                    resultatVerification.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Administrations.Entreprises.Collaboratif.DossierCollaboratifAccesBloque");
                }
                else if (listeClientCollaboratifAVerifier.Count > 1 && listeClientCollaboratifBloque.HasElement())
                {
                    resultatVerification.AddError(COBusinessErrorKinds.DonneeIncorrecte, "ComptaGenerale.Administrations.Entreprises.Collaboratif.ToutDossierCollaboratifAccesBloque");
                }
            }
            else if (listeClientCollaboratifAVerifier.Count == 1 && !listeClientCollaboratifBloque.HasElement())
            {
                resultatVerification.AddError(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Administrations.Entreprises.Collaboratif.AucunDossierCollabortifOriginal");
            }
            else if (listeClientCollaboratifAVerifier.Count > 1 && !listeClientCollaboratifBloque.HasElement())
            {
                resultatVerification.AddError(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Administrations.Entreprises.Collaboratif.ToutDossierCollaboratifNonOriginal");
            }

            // Any error leaves Value empty; on success it holds only accessible file ids that are
            // also clients in state Ok.
            if (resultatVerification.IsSuccess)
            {
                resultatVerification.Value.AddRange(listeDossierAccessibleGI.Intersect(listeClientCollaboratifBloque));
            }

            return resultatVerification;
        }

        /// <summary>
        /// Nettoie l'URL saisit <param name="url"></param> pour supprimer les caractères invalides supplémentaires pouvant être ajouté accidentellement par l'utilisateur.
        /// </summary>
        public static string CorrigerUrl(string url)
        {
            string urlCorrigee = string.Empty;

            if (!string.IsNullOrEmpty(url))
            {
                // Only spaces are removed; other whitespace such as tabs is kept.
                urlCorrigee = url.Replace(" ", "");
            }

            return urlCorrigee;
        }
    }
}
