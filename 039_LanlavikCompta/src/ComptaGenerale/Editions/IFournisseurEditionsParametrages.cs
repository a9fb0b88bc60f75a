namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    using System.Collections.ObjectModel;

    using Lanlavik.Data;
    using Lanlavik.Compta.Common.PDF;
    using Lanlavik.Reporting.Data.ReportDescription.Graphic;
    using Lanlavik.Reporting.Rendering;

    /// <summary>
    /// Interface qui servira pour l'implémentation du fournisseur de paramètres.
    /// </summary>
    public interface IFournisseurEditionsParametrages
    {
        /// <summary>
        /// Détermine le chemin du fichier PDF d'archivage de la publication dans la GED
        /// </summary>
        /// <param name="valeursJokers">Structure contenant les valeurs des jokers</param>
        /// <param name="estParametragePDFObligatoire">Indique si le paramétrage des fichiers PDF est obligatoire dans tous les cas</param>
        /// <returns>Chemin du fichier PDF</returns>
        BusinessResult<string> DetermineNomCompletFichierPDFArchivage(ValeurJokers valeursJokers, bool estParametragePDFObligatoire);

        /// <summary>
        /// Propositions pour le fichier PDF pour l'ancienne version pour la GED de l'envoi des états vers GED
        /// </summary>
        /// <param name="estNouvelleGEDActivee">Indique si la nouvelle GED est activée ou non</param>
        BusinessResult<string> DetermineNomCompletFichierPDFAncienneGED(ValeurJokers valeursJokers, string cheminRepertoireEtat, string nomFichierEtat, bool estNouvelleGEDActivee);

        /// <summary>
        /// Détermine le chemin du fichier PDF pour la publication
        /// </summary>
        /// <param name="valeursJokers">Structure contenant les valeurs des jokers</param>
        /// <param name="estParametragePDFObligatoire">Indique si le paramétrage des fichiers PDF est obligatoire dans tous les cas</param>
        /// <returns>Chemin du fichier PDF</returns>
        BusinessResult<string> DetermineNomCompletFichierPDFPublication(ValeurJokers valeursJokers, bool estParametragePDFObligatoire);

        /// <summary>
        /// Détermine le format JPeg utilisé pour l'impression PDF de l'état
        /// </summary>
        /// <returns>Valeur de la qualité du format Jpeg</returns>
        BusinessResult<JpegQuality> DeterminerQualiteJPegPDF();

        /// <summary>
        /// Détermine les styles graphiques utilisés pour l'impression de l'état
        /// </summary>
        /// <returns>Collection des styles graphiques utilisée pour l'impression de l'état</returns>
        BusinessResult<Collection<GraphicStyle>> DeterminerStylesGraphiques();

        /// <summary>
        /// Récupère les formats d'affichages utilisés pour l'impression de l'état
        /// </summary>
        /// <returns>Collection des formats d'affichages utilisée pour l'impression de l'état</returns>
        BusinessResult<Collection<DisplayFormatStyle>> DeterminerFormatsAffichages();

        /// <summary>
        /// Retrouve le nom de l'image à charger pour l'état selon un paramétrage.
        /// </summary>
        /// <param name="valeursJokers">Structure contenant les valeurs des jokers</param>
        /// <param name="nomImageParametree">Le nom de l'image paramétrée.</param>
        /// <returns>Nom déterminé de l'image à charger</returns>
        BusinessResult<string> DetermineNomImage(ValeurJokers valeursJokers, string nomImageParametree);
    }
}
