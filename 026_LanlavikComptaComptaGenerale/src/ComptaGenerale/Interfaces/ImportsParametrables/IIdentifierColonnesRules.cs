namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;

    /// <summary>
    /// Contract for turning a raw import line into a list of ImportValeurChamps. A line is cut
    /// either by delimiters or by fixed widths, and the resulting fields are then matched against
    /// the configured columns. The estFichierSegmente flag is passed through every step, so
    /// segmented files can be cut and matched differently from flat files. According to its own
    /// summary, TransformerListeInterfaceDossierColonneEnSegment keeps only the columns of type
    /// Donnée (9) or Code TVA (11).
    /// </summary>
    public interface IIdentifierColonnesRules
    {
        /// <summary>
        /// Identifier les colonnes
        /// </summary>
        /// <param name="interfaceDossier">Interface dossier</param>
        /// <param name="importLigne">Import ligne</param>
        /// <param name="estFichierSegmente">Est fichier segmenté</param>
        /// <returns>Une liste de ImportValeurChamps</returns>
        List<ImportValeurChamps> IdentifierColonne(InterfaceDossier interfaceDossier, ImportLigne importLigne, bool estFichierSegmente);

        /// <summary>
        /// Decouper avec delimiteurs
        /// </summary>
        /// <param name="interfaceDossier">Interface dossier</param>
        /// <param name="importLigne">Import ligne</param>
        /// <param name="estFichierSegmente">Est fichier segmenté</param>
        /// <returns>Une liste de ImportValeurChamps</returns>
        List<ImportValeurChamps> DecouperAvecDelimiteurs(InterfaceDossier interfaceDossier, ImportLigne importLigne, bool estFichierSegmente);

        /// <summary>
        /// Decouper avec largeurs fixes
        /// </summary>
        /// <param name="interfaceDossier">Interface dossier</param>
        /// <param name="importLigne">Import ligne</param>
        /// <param name="estFichierSegmente">Est fichier segmenté</param>
        /// <returns>Une liste de ImportValeurChamps</returns>
        List<ImportValeurChamps> DecouperAvecLargeurFixe(InterfaceDossier interfaceDossier, ImportLigne importLigne, bool estFichierSegmente);

        /// <summary>
        /// Correspondre colonnes et colonnes paramétrées
        /// </summary>
        /// <param name="interfaceDossier">Interface dossier</param>
        /// <param name="listeColonneValChamps">La liste des colonnes</param>
        /// <param name="importLigne">Import ligne</param>
        /// <param name="estFichierSegmente">Est fichier segmenté</param>
        /// <returns>Une liste de ImportValeurChamps</returns>
        List<ImportValeurChamps> RealiseCorrespondanceAvecColonneParametrees(InterfaceDossier interfaceDossier, List<ImportValeurChamps> listeColonneValChamps, ImportLigne importLigne, bool estFichierSegmente);

        /// <summary>
        /// Transformer la liste d'interface dossier colonne en segment.
        /// Ne contient que les propriétés de la liste d'interface dossier colonne qui
        /// sont sur le type Donnée(9) ou Code TVA (11)
        /// </summary>
        /// <param name="interfaceDossier">Représente l'interface</param>
        /// <returns>Le segment</returns>
        Collaboratif.Segment TransformerListeInterfaceDossierColonneEnSegment(InterfaceDossier interfaceDossier);
    }
}
