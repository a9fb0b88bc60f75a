using System;
using System.Collections.Generic;
using Lanlavik.Compta.Common.LibrairiesTechniques.RapportTraitementsMAJ;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.RapportTraitementsMAJ;
using Lanlavik.Data;
using Lanlavik.Compta.External.Common;
using Lanlavik.Compta.Common.ApplicationParametree.Exploiter;
using Lanlavik.ServiceModel;

namespace Lanlavik.Compta.External.LibrairiesTechniques.RapportTraitementsMAJ
{
    /// <summary>
    /// Service d'enregistrement des rapports de télécartons
    /// </summary>
    public class RapportTraitementsMAJServiceV1 : ServiceBase, IRapportTraitementsMAJServiceV1
    {
        #region Méthodes publiques

        /// <summary>
        /// Charger la liste des fichiers de traitement de mise à jour en fonction des nom de fichiers de traitement
        /// </summary>
        /// <param name="fichiers">Fichier de traitements MAJ pour l'export</param>
        /// <returns>Liste des fichiers pour l'export</returns>
        /// <remarks>Return Success True < Contrat modifié ></remarks>
        public SimpleBusinessResultV2<List<FichierTraitementMajV1>> ChargerListeFichiersTraitementMAJParFichiers(List<FichierTraitementMajV1> fichiers)
        {
            // Initialiser le [retour] utilisé par la méthode.
            SimpleBusinessResultV2<List<FichierTraitementMajV1>> result = new SimpleBusinessResultV2<List<FichierTraitementMajV1>>();

            // Vérifier que les paramètres sont valides
            if (fichiers != null)
            {
                // Each item is converted to the internal type with a field-by-field copy; a null
                // entry in the list would throw in the converter.
                List<FichierTraitementMaj> fichiersTraitementMaj = fichiers.ConvertAll(new Converter<FichierTraitementMajV1, FichierTraitementMaj>(ConvertirFichierTraitementMajV1EnFichierTraitementMaj));
                // Instancier le service
                RapportTraitementsMAJService service = new RapportTraitementsMAJService();
                // Récupérer le résultat du service
                BusinessResult<List<FichierTraitementMaj>> retour = service.ChargerListeFichiersTraitementMAJParFichiers(fichiersTraitementMaj);
                // Transmettre le résultat au retour.
                result.Merge(retour, COSimpleBusinessResultV2.Erreur);
                // The value stays unset on failure or a null service result; a null input list
                // returns an empty result with no error.
                if (retour.IsSuccess && retour.Value != null)
                {
                    result.Value = retour.Value.ConvertAll(new Converter<FichierTraitementMaj, FichierTraitementMajV1>(ConvertirFichierTraitementMajEnFichierTraitementMajV1));
                }
            }

            return result;
        }

        /// <summary>
        /// Enregistrer la liste des rapports contenus dans un fichier de traitement de mise à jour avec les dates de traitement
        /// indiquées.
        /// </summary>
        /// <param name="dateTraitement">Date dt'raitement</param>
        /// <param name="fichersTraitementMaj">Liste des noms des rapports</param>
        /// <param name="versionIntegration">Version de l'dossier</param>
        /// <returns>Résultat</returns>
        /// <remarks>SuccessFalse < String Message="Invalid argument"/></remarks>
        public SimpleBusinessResultV2 EnregistrerListeFichiersTraitementMAJ(List<FichierTraitementMajV1> fichiersTraitementMaj, DateTime dateTraitement, string versionIntegration)
        {
            // Initialiser le [retour] utilisé par la méthode.
            SimpleBusinessResultV2 result = new SimpleBusinessResultV2();
            
            // Vérifier que les paramètres sont valides
            if (fichiersTraitementMaj != null)
            {
                // A null list skips the call entirely and returns the empty result as is.
                List<FichierTraitementMaj> fichiers = fichiersTraitementMaj.ConvertAll(new Converter<FichierTraitementMajV1, FichierTraitementMaj>(ConvertirFichierTraitementMajV1EnFichierTraitementMaj));
                // Instancier le service
                RapportTraitementsMAJService service = new RapportTraitementsMAJService();
                // Récupérer le résultat du service
                BusinessResult retour = service.EnregistrerListeFichiersTraitementMAJ(fichiers, dateTraitement, versionIntegration);
                // Transmettre le résultat au retour.
                result.Merge(retour, COSimpleBusinessResultV2.Erreur);                
            }

            // Retourner le résultat
            return result;
        }

        /// <summary>
        /// Converti un fichier de traitement MAJ en fichier de traitement MAJ V1
        /// </summary>
        /// <param name="fichier">Fichier de traitement MAJ à convertir</param>
        /// <returns>Fichier de traitement MAJ V1 converti</returns>
        public static FichierTraitementMajV1 ConvertirFichierTraitementMajEnFichierTraitementMajV1(FichierTraitementMaj fichier)
        {
            // The six copied fields must be kept in step with the reverse converter below.
            return new FichierTraitementMajV1
            {
                DateFichier = fichier.DateFichier,
                DateTraitement = fichier.DateTraitement,
                Id = fichier.Id,
                NomFichier = fichier.NomFichier,
                TailleFichier = fichier.TailleFichier,
                VersionIntegration = fichier.VersionIntegration
            };
        }

        /// <summary>
        /// Converti un fichier de traitement MAJ V1 en fichier de traitement MAJ
        /// </summary>
        /// <param name="fichier">Fichier de traitement MAJ V1 à convertir</param>
        /// <returns>Fichier de traitement MAJ converti</returns>
        public static FichierTraitementMaj ConvertirFichierTraitementMajV1EnFichierTraitementMaj(FichierTraitementMajV1 fichier)
        {
            // Mirror of the conversion above; a field added to one type must be added in both.
            return new FichierTraitementMaj
            {
                DateFichier = fichier.DateFichier,
                DateTraitement = fichier.DateTraitement,
                Id = fichier.Id,
                NomFichier = fichier.NomFichier,
                TailleFichier = fichier.TailleFichier,
                VersionIntegration = fichier.VersionIntegration
            };
        }

        #endregion

    }
}
