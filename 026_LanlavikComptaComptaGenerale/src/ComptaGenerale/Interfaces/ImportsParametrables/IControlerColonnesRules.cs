namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    using System.Collections.Generic;
    using System.Reflection;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif.Enumerations;
    using Lanlavik.Data;

    /// <summary>
    /// Contract for checking the columns of one imported line. It stores the values of the specific
    /// fields, adjusts which columns are mandatory for the interface type, replaces formulas,
    /// checks column types, records anomalies on the structured info line and finally sets the line
    /// state. Most members take the dossier, import, line and domain identifiers, so the checks are
    /// scoped to a single line of a single import.
    /// </summary>
    public interface IControlerColonnesRules
    {
        /// <summary>
        /// Stocker les valeurs des champs spécifiques des colonnes (AxeAnal3, abo, affaire, libelle, VS00 à VS05)
        /// </summary>
        /// <param name="listeColonneValeur">La colonne comportant les valeurs des champs entre séparateurs</param>
        void StockerImportValeurChampsSpecifiques(List<ImportValeurChamps> listeColonneValeur);

        /// <summary>
        /// Modifier les colonnes obligatoires en fonction du type d'interface du dossier (Caisse, Banque ou Fournisseur)
        /// </summary>
        /// <param name="interfaceDossier">Classe qui liste les colonnes à importer</param>
        void ModifierColonnesObligatoiresSelonTypeInterface(InterfaceDossier interfaceDossier);

        /// <summary>
        /// Contrôler les colonnes
        /// Au cas où il y aurait eu une anomalie Null elle est enregistrée dans la Ligne info structurée puis retournée
        /// </summary>
        /// <param name="importLigne">Le document d'import de lignes</param>
        /// <param name="interfaceDossier">Classe qui liste les colonnes à importer</param>
        /// <param name="importDossier">Document contenant les données d'import</param>
        /// <param name="listeTypeColonne">Le type des colonnes</param>
        BusinessResult<ImportLigneInfoStructurees> ControlerColonnes(ImportLigne importLigne, InterfaceDossier interfaceDossier, ImportDossier importDossier, List<TypeCol> listeTypeColonne);

        /// <summary>
        /// Construire une nouvelle ligne info structurée à partir de la ligne d'origine
        /// </summary>
        /// <param name="numeroLigneOrigine">Numéro de la ligne origine</param>
        /// <param name="interfaceDossier">Représente l'interface importée</param>
        /// <param name="importDossier">Le document contenant les informations à importer</param>
        /// <returns>La ligne info structurée correspondant à la ligne d'origine</returns>
        ImportLigneInfoStructurees CreerNouvelleLigneInfoStructuree(int numeroLigneOrigine, InterfaceDossier interfaceDossier, ImportDossier importDossier);

        /// <summary>
        /// Traiter les formules
        /// </summary>
        /// <param name="colonneValeurChamps">Les valeurs des colonnes</param>
        /// <param name="listeColonneValeur">La liste des valeurs des colonnes</param>
        /// <param name="cptCol">Numéro de la colonne</param>
        /// <returns>Les colonnes valeurs champs contenant les formules remplacées par les valeurs</returns>
        ImportValeurChamps TraiterFormules(ImportValeurChamps colonneValeurChamps, List<ImportValeurChamps> listeColonneValeur, int cptCol);

        /// <summary>
        /// Contrôler le type de colonne
        /// </summary>
        /// <param name="colonneValeurChamps">La liste des valeurs des colonnes</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="importDossierId">Identifiant de l'import du dossier</param>
        /// <param name="ligneId">Identifiant de la ligne</param>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <returns>Les valeurs des colonnes passées en paramètre si c'est le type attendu</returns>
        ImportValeurChamps ControlerTypeColonne(ImportValeurChamps colonneValeurChamps, System.Guid dossierId, System.Guid importDossierId, System.Guid ligneId, int domaineId);

        /// <summary>
        /// Déterminer la bonne valeur à utiliserLe prédicat du filtre.
        /// Toute variable doit être en entrée.
        /// </summary>
        /// <param name="propertyInfo">Les propriétés d'une variable</param>
        /// <param name="dossierId">Identifiant du dossier</param>
        /// <param name="importDossierId">Identifiant de l'import du dossier</param>
        /// <param name="ligneId">Identifiant de la ligne</param>
        /// <param name="domaineId">Identifiant du domaine</param>
        /// <returns>L'import valeurs des champs</returns>
        ImportValeurChamps DetermineValeurAUtiliser(PropertyInfo propertyInfo, System.Guid dossierId, System.Guid importDossierId, System.Guid ligneId, int domaineId);

        /// <summary>
        /// Ajouter toutes les anomalies obtenues concernant une colonne à la ligne d'infos structurées qui contient la colonne en question
        /// </summary>
        /// <param name="colonneValeurChamps">Le nom de la colonne contenant des anomalies</param>
        /// <param name="infoStructurees">Ligne dont les anomalies doivent être ajoutées</param>
        /// <returns>La ligne avec toutes les anomalies de la colonne</returns>
        ImportLigneInfoStructurees AlimenterInfoStructureesAvecAnomalies(ImportValeurChamps colonneValeurChamps, ImportLigneInfoStructurees infoStructurees);

        /// <summary>
        /// Ajouter toutes les anomalies obtenues concernant les colonnes réalisant les cas spéciaux à la ligne d'infos structurées qui contient la colonne en question (dans le cas où on accepte Montant double)
        /// </summary>
        /// <param name="listeColonneValeur">Les colonnes à contrôler pour y trouver les cas spéciaux</param>
        /// <param name="infoStructurees">Ligne dont l'info structurée doit être générée</param>
        /// <param name="dossierId">Id du dossier courant</param>
        /// <param name="importDossierId">Id du document d'import de dossier courant</param>
        /// <param name="ligneId">Id de l'import ligne courant</param>
        /// <param name="domaineId">Id du domaine (ou struct) de l'interface parcourue</param>
        /// <param name="listeTypeColonne">liste de type de colonne</param>
        /// <returns>La ligne avec toutes les anomalies de la colonne</returns>
        ImportLigneInfoStructurees AlimenterInfoStructureesCasSpeciauxAvecAnomalies(List<ImportValeurChamps> listeColonneValeur, ImportLigneInfoStructurees infoStructurees, bool estSupprimerMontantsNuls, System.Guid dossierId, System.Guid importDossierId, System.Guid ligneId, int domaineId, List<TypeCol> listeTypeColonne);

        /// <summary>
        /// Passer les colonnes de saisie de date dans un format unique SAAMMJJ.
        /// </summary>
        /// <param name="listeColonneValeurChamps">Liste de l'ensemble des colonnes réalisées sur une ligne</param>
        void UnifierFormatDate(List<ImportValeurChamps> listeColonneValeurChamps);

        /// <summary>
        /// Définir en fonction des anomalies l'état de la ligne
        /// Ok ou Ko
        /// </summary>
        /// <param name="infoStructurees">Contenant des informations sur d'éventuelles anomalies</param>
        /// <returns>L'état de la ligne</returns>
        EtatLigne DefinirEtatLigne(ImportLigneInfoStructurees infoStructurees);
    }
}
