using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations.Enums;
using Lanlavik.Compta.FixedAssets.WebAPI.Domain.Requests.V1;
using Lanlavik.Data;
using Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb.Immobilisations;
using Newtonsoft.Json;
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;

namespace Lanlavik.Compta.ComptaGenerale.MigrationsVersWeb
{
    /// <summary>
    /// Classe helper pour la migration des ed tableaux de bord vers compta web
    /// </summary>
    static public class MigrationVersWebHelper
    {
        /// <summary>
        /// Méthode permettant de sauvegarder les immos en json dans un dossier si l'option du web config est renseigné
        /// On recuper le chemin depuis le web.config peut etre déckaré en client ou en service, on essaye les 2 il re peut etre que l'un des deux 
        /// </summary>
        /// <param name="dossierId">id dossier</param> 
        /// <param name="json">json généré</param> 
        /// <param name="prefixeFichier">prefix du fichier</param> 
        static public void SauvegarderJson(Guid? dossierId, string json, string prefixeFichier)
        {
            // Every failure here is traced and swallowed, and the caller is never notified. Saving
            // the JSON is best effort only.
            try
            {
                // The service path takes precedence, and the client path is only used when the
                // service path is empty.
                var cheminJson = string.IsNullOrEmpty(ParametersComptaWeb.Default.ComptaWebService.JsonPath) ? ParametersComptaWeb.Default.ComptaWebClient.JsonPath : ParametersComptaWeb.Default.ComptaWebService.JsonPath;

                if (cheminJson.IsNullOrEmpty())
                {
                    return;
                }

                // If the folder cannot be created, the error is traced and the Exists check below
                // skips the write.
                if (!Directory.Exists(cheminJson))
                {
                    try
                    {
                        Directory.CreateDirectory(cheminJson);
                    }
                    catch (Exception e)
                    {
                        System.Diagnostics.Trace.TraceError("Erreur création dossier json référentiel immos " + e.Message);
                    }
                }

                if (Directory.Exists(cheminJson))
                {
                    // Local time with second precision. Two calls with the same prefix and folder
                    // in the same second target the same name, and WriteAllText overwrites the
                    // earlier file.
                    string nomFichier = DateTime.Now.ToString("yyyy-MM-dd_HH-mm-ss") + "-";
                    if (dossierId.HasValue)
                    {
                        // Example name: "2024-01-05_10-30-00-<guid>-prefix.json". Without a folder
                        // id the guid part and its dash are left out.
                        nomFichier += $"{dossierId}-";
                    }
                    nomFichier += prefixeFichier + ".json";

                    File.WriteAllText(Path.Combine(cheminJson, nomFichier), json);
                }
            }
            catch (Exception ex)
            {
                System.Diagnostics.Trace.TraceError("Erreur écriture json référentiel immos " + ex.Message);
            }
        }

        /// <summary>
        /// Méthode permettant de récupérer l'identifiant metier de l'immobilisation
        /// </summary>
        /// <param name="immobilisation">immobilisation parametrade</param>
        /// <returns>l'identifiant</returns>
        static public string ObtenirIdentifiantMetierImmobilisation(FixedAssetImport immobilisation) => immobilisation.AccountNumber + " - " + immobilisation.OrderNumber + " - " + immobilisation.Label;

        /// <summary>
        /// Méthode permettant de récupérer l'identifiant metier de la subvention
        /// </summary>
        /// <param name="subvention">subvention parametrade</param>
        /// <returns>l'identifiant</returns>
        static public string ObtenirIdentifiantMetierSubvention(InvestmentGrantImportRequest subvention) => subvention.AccountNumber + " - " + subvention.OrderNumber + " - " + subvention.Label;

        /// <summary>
        /// Méthode permettant de récupérer le libellé du type d'immobilisation en fonction du type mobilisé
        /// </summary>
        /// <param name="immobilisation">immobilisation parametrade</param>
        /// <returns>libellé à afficher</returns>
        /// <remarks>gère uniquement le type véhicule de l'énumération <see cref="PropertyTypeImport" />, en tout si libellé non géré </remarks>
        static public string ObtenirLibelleImmoVehicule(FixedAssetImport immobilisation) => immobilisation.Type == PropertyTypeImport.Vehicles ? "Véhicule" : "Véhicule de tourisme";

        /// <summary>
        /// Méthode pour dénombrer les immobilisations cédées dans une liste d'immobilisations
        /// Du fait de l'activation de l'option ne pas reprendre les valeurs nulles, les valeurs nulles sont ignorées.
        /// </summary>
        /// <param name="immobilisations">liste d'immobilisations paramétradé</param>
        /// <returns>compte des immobilisations cédées</returns>
        static public int DenombrerImmobilisationCedee(System.Collections.Generic.List<FixedAssetImport> immobilisations) => immobilisations.Count(x => x.Assignement != null);

        /// <summary>
        /// Méthode pour dénombrer les immobilisations avec le type c'est à dire que pour les véhicules, ajoute  le type défini dans la méthode partagée
        /// </summary>
        /// <param name="immobilisations">liste d'immobilisations paramétrées</param>
        /// <returns>compte des immobilisations véhicules</returns>
        static public int DenombrerImmobilisationTypeVehicule(System.Collections.Generic.List<FixedAssetImport> immobilisations) => MigrateurImmobilisationsParadoxVersWebRules.ObtenirImmobilisationsVehiculesNonCedees(immobilisations).Count();
    }
}
