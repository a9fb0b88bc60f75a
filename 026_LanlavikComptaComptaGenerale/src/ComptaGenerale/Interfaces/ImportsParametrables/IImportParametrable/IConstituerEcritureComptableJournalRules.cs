namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.IImportParametrable
{
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;
    using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
    using Lanlavik.Compta.External.ComptaGenerale.Interfaces.ImportsParametrables;
    using Lanlavik.Data;

    /// <summary>
    /// Contract for building journal entries from structured import lines.
    /// TrierLignesEtAjouterLignesTVAEtTraiterSoldeProgressif returns the lines grouped by entry,
    /// keyed by a break string. The same grouping is what SupprimerCodeTVASiIncoherenceEcriture
    /// later receives. According to its summary, that method removes the VAT code when debit minus
    /// credit on 700 differs from debit minus credit on 598. For example, 100 and 0 on 700 against
    /// 120 and 0 on 598 gives 100 ≠ 120, so the code is removed. TronquerEtConvertirIntervalles is
    /// the only member here that returns a BusinessResult, so a malformed interval string is
    /// reported through that result. The interval is truncated to tailleCompteDossier, which ties
    /// it to the account length of the dossier. According to its summary, EstAlimenterRuptureDevise
    /// chooses whether the value of column 354 is stored in column 18 or in column 80. Its result
    /// is the flag passed to TraiterRuptureDeviseEtDefinitionDesRuptures.
    /// </summary>
    public interface IConstituerEcritureComptableJournalRules
    {
        /// <summary>
        /// Trier les lignes, ajouter les lignes de TVA et traiter le solde progressif
        /// </summary>
        /// <param name="importDossier">Import</param>
        /// <param name="paramConstitutionEcriture">ParamConstituerEtControlerEcriture</param>
        /// <param name="interfaceDossier">Représente l'interface à importer</param>
        /// <param name="listeTypeColonne">La liste des types de colonnes</param>
        /// <returns>Dictionnaire des lignes par écriture</returns>
        Dictionary<string, List<ImportLigneInfoStructurees>> TrierLignesEtAjouterLignesTVAEtTraiterSoldeProgressif(ImportDossier importDossier, ParamConstituerEtControlerEcriture paramConstitutionEcriture, InterfaceDossier interfaceDossier, List<TypeCol> listeTypeColonne);

        /// <summary>
        /// Alimenter le numéro de ligne
        /// </summary>
        /// <param name="ligne">Ligne d'import</param>
        /// <param name="numeroOrdre">Numéro d'ordre</param>
        void AlimenterNumeroLigneMouvement(ImportLigneInfoStructurees ligne, int numeroOrdre);

        /// <summary>
        /// Vérifie si la transitoire est le dernier jour ou debut d'exercice
        /// En d'autre terme si c'est ou bien le dernier jour d'un exercice ou bien tout début 
        /// </summary>
        /// <param name="listeExercices">Représente la liste des exercices</param>
        /// <param name="importDossier">Représente l'import dossier.</param>
        /// <returns>Vrai s'il s'agit d'un début d'exercice</returns>
        bool EstDebutExercice(List<Exercice> listeExercices, ImportDossier importDossier);

        /// <summary>
        /// Récupérer la valeur où l'on stockera la valeur contenu dans la colonne 354 Affaire
        /// </summary>
        /// <param name="interfaceDossier">Représente l'interface</param>
        /// <returns>Si l'on doit utiliser la colonne 18 ou 80 en stockage</returns>
        bool EstAlimenterRuptureDevise(InterfaceDossier interfaceDossier);

        /// <summary>
        /// Alimente une liste de ruptures définie en paramètres.
        /// </summary>
        /// <param name="ligne">Ligne d'import.</param>
        /// <param name="correspondance">Correspondance commune.</param>
        /// <param name="listeJournaux">La liste de tout les journaux du dossier</param>
        void AlimenterListeRuptures(ImportLigneInfoStructurees ligne, CorrespondanceCommune correspondance, List<JournalIpaV1> listeJournaux);

        /// <summary>
        /// Traiter la ligne de type TVA
        /// </summary>
        /// <param name="ligne">Ligne d'import.</param>
        /// <param name="importDossier">Import dossier.</param>
        /// <param name="codesTva">Code tva.</param>
        /// <param name="intervalle">L'intervalle.</param>
        /// <param name="tailleCompteDossier">taille du compte dossier.</param>
        /// <param name="listeTypeColonne">La liste des types de colonnes</param>
        void TraiterLigneTva(ImportLigneInfoStructurees ligne, ImportDossier importDossier, List<TVAIpaV1> codesTva, string intervalle, int tailleCompteDossier, List<TypeCol> listeTypeColonne);

        /// <summary>
        /// Traiter la ligne ignorée.
        /// </summary>
        /// <param name="ligne">Ligne d'import.</param>
        /// <param name="importDossier">Import dossier.</param>
        /// <param name="paramConstituerEtControlerEcriture">param de constitution.</param>
        /// <param name="listeTypeColonne">La liste des types de colonnes</param>
        void TraiterLigneIgnoree(ImportLigneInfoStructurees ligne, ImportDossier importDossier, ParamConstituerEtControlerEcriture paramConstituerEtControlerEcriture, List<TypeCol> listeTypeColonne);

        /// <summary>
        /// Traiter la rupture devise / affaire et définir les ruputres de l'ecriture.
        /// </summary>
        /// <param name="ligne">Ligne d'import.</param>
        /// <param name="estAlimenterRuptureDevise">Définie les ruptures.</param>
        void TraiterRuptureDeviseEtDefinitionDesRuptures(ImportLigneInfoStructurees ligne, bool estAlimenterRuptureDevise);

        /// <summary>
        /// Traitement de la constitution d'écriture ligne par ligne
        /// </summary>
        /// <param name="interfaceDossier">Représente l'interface </param>
        /// <param name="importDossier">Représente l'import dossier</param>
        /// <param name="ligne">Représente une ligne d'écriture</param>
        /// <param name="paramConstituerEtControler">Représente le paramétrage de constituent d'écritures</param>
        /// <param name="listeTypeColonne">La liste des types de colonnes</param>
        void TraitementConstitutionEcritureLigneParLigne(InterfaceDossier interfaceDossier, ImportDossier importDossier, ImportLigneInfoStructurees ligne, ParamConstituerEtControlerEcriture paramConstituerEtControler, List<TypeCol> listeTypeColonne);

        /// <summary>
        /// Tronquer et convertir les intervalles
        /// </summary>
        /// <param name="detaillIntervalle">Le détail d'intervalle.</param>
        /// <param name="tailleCompteDossier">Taille du compte dossier.</param>
        /// <returns>La liste des détails d'intervalle</returns>
        BusinessResult<List<DetailIntervalle>> TronquerEtConvertirIntervalles(string detaillIntervalle, int tailleCompteDossier);

        /// <summary>
        /// Contrôler zones obligatoire
        /// </summary>
        /// <param name="importLigne">Représente l'import ligne.</param>
        /// <param name="typeInterface">Le type d'interface</param>
        /// <param name="listeTypeColonne">La liste des types de colonnes</param>
        void ControlerZoneObligatoire(ImportLigneInfoStructurees importLigne, Collaboratif.Enumerations.TypeInterface typeInterface, List<TypeCol> listeTypeColonne);

        /// <summary>
        /// Suppression du code TVA si l'ecriture est incoherent.
        /// La condition est quand débit700 - crédit700 != débit598 - crédit598
        /// </summary>
        /// <param name="dictCleRuptureLignes">Représente le dictionnaire des écritures</param>
        /// <param name="paramConstitutionEcriture">Le paramétrage pour controler des écritures</param>
        /// <param name="listeTypeColonne">La liste des types de colonnes</param>
        void SupprimerCodeTVASiIncoherenceEcriture(Dictionary<string, List<ImportLigneInfoStructurees>> dictCleRuptureLignes, Collaboratif.ParamConstituerEtControlerEcriture paramConstitutionEcriture, List<TypeCol> listeTypeColonne);
    }
}
