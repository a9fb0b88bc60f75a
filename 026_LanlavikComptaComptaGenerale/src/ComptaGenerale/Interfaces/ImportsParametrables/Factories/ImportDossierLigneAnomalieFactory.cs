using System;
using System.Globalization;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Factories
{
    /// <summary>
    /// Factory pour créer des objets ImportDossierLigneAnomalie.
    /// </summary>
    public static class ImportDossierLigneAnomalieFactory
    {
        /// <summary>
        /// Méthode de création d’une ImportDossierLigneAnomalie à partir de données du contexte de l’import (dossier) et de l'analyse du fichier coté client
        /// </summary>
        /// <param name="domaineId">L’id du domaine</param>
        /// <param name="dossierId">L’id du dossier</param>
        /// <param name="importDossierId">L’id du dossier d’import</param>
        /// <param name="ligneId">L’id de la ligne du dossier d’import</param>
        /// <param name="ipaDescriptionAnomalie">L’anomalie de l’analyse du fichier coté client</param>
        /// <param name="typeCol">Le typeCol</param>
        /// <returns>Une instance d’ImportDossierLigneAnomalie</returns>
        public static ImportDossierLigneAnomalie InitialiserImportDossierLigneAnomalie(
            int domaineId, Guid dossierId, Guid importDossierId, Guid ligneId,
            DescriptionAnomalie ipaDescriptionAnomalie, TypeCol typeCol)
        {
            var importDossierLigneAnomalie = new ImportDossierLigneAnomalie();
            // Anomalies built from the client-side analysis are always warnings, whatever the
            // description.
            importDossierLigneAnomalie.IpaAnomalieGravite = AnomalieGravite.Avertissement;
            importDossierLigneAnomalie.DossierId = dossierId;
            importDossierLigneAnomalie.DomaineId = domaineId;
            importDossierLigneAnomalie.ImportDossierId = importDossierId;
            importDossierLigneAnomalie.ImportLigneId = ligneId;
            // Each anomaly gets a fresh AnomalieId, so building it twice gives two separate
            // records.
            importDossierLigneAnomalie.AnomalieId = Guid.NewGuid();
            importDossierLigneAnomalie.Champ = typeCol.LibelleGrille;
            importDossierLigneAnomalie.IpaDescriptionAnomalie = ipaDescriptionAnomalie;
            // Parametre is always "min;max". Numeric types use the invariant culture, so the
            // separator is a dot whatever the user's locale: 0.5 and 1234.567 give "0.5;1234.57".
            if (typeCol.TypeDonnee == Collaboratif.Enumerations.TypeDonnee.Montant ||
                typeCol.TypeDonnee == Collaboratif.Enumerations.TypeDonnee.Quantite ||
                typeCol.TypeDonnee == Collaboratif.Enumerations.TypeDonnee.Double)
            {
                // Le "0.##" permet de gérer les chiffres à virgule inférieurs à 1 ainsi que les 0 significatifs.
                importDossierLigneAnomalie.Parametre =
                    $"{string.Format(CultureInfo.InvariantCulture, "{0:0.##}", typeCol.NombreMini)};{string.Format(CultureInfo.InvariantCulture, "{0:0.##}", typeCol.NombreMaxi)}";
            }
            else
            {
                // Other types use default interpolation formatting of the current culture.
                importDossierLigneAnomalie.Parametre =
                    $"{typeCol.NombreMini};{typeCol.NombreMaxi}";
            }
            
            

            return importDossierLigneAnomalie;
        }

        /// <summary>
        /// Méthode de création d’une ImportDossierLigneAnomalie à partir de données du contexte de l’import (dossier) et d'une ImportLigneInfoStructurees
        /// </summary>
        /// <param name="ligne">ligne pour initialiser les informations de l'import dossier ligne</param>
        /// <returns>Une instance d’ImportDossierLigneAnomalie</returns>
        public static ImportDossierLigneAnomalie InitialiserImportDossierLigneAnomalie(
            ImportLigneInfoStructurees ligne)
        {
            // Only the keys are copied from the line; gravity, field, description and parameter
            // stay at their defaults until the caller sets them.
            return new ImportDossierLigneAnomalie()
            {
                DomaineId = ligne.DomaineId,
                AnomalieId = Guid.NewGuid(),
                ImportDossierId = ligne.ImportDossierId,
                ImportLigneId = ligne.ImportLigneId,
                DossierId = ligne.DossierId
            };
        }
        
        /// <summary>
        /// Méthode de création d’une ImportDossierLigneAnomalie à partir de données du contexte de l’import (dossier) et d'une ImportLigneInfoStructurees entièrement défini
        /// </summary>
        /// <param name="ligne">ligne pour initialiser les informations de l'import dossier ligne</param>
        /// <param name="gravite">la grivité de l'anomalie</param>
        /// <param name="champ">le champ de l'anomalie</param>
        /// <param name="description">la description de l'anomalie</param>
        /// <param name="parametre">les paramètres de l'anomalie</param>
        /// <returns>Une instance d’ImportDossierLigneAnomalie</returns>
        public static ImportDossierLigneAnomalie InitialiserImportDossierLigneAnomalie(
            ImportLigneInfoStructurees ligne, AnomalieGravite gravite, string champ,
            DescriptionAnomalie description, string parametre = null)
        {
            var importDossierLig = InitialiserImportDossierLigneAnomalie(ligne);
            importDossierLig.IpaAnomalieGravite = gravite;
            importDossierLig.Champ = champ;
            importDossierLig.IpaDescriptionAnomalie = description;
            importDossierLig.Parametre = parametre;
            return importDossierLig;
        }
    }
}
