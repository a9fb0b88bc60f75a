namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables
{
    using System.Collections.Generic;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;

    /// <summary>
    /// Cette interface définit les services permettant de reconstituer les nous lignes à partir des maîtres, 
    /// des lignes récupérées depuis le segment et des passes maîtres.
    /// </summary>
    public interface IReconstituerLignesRules
    {
        /// <summary>
        /// Méthode qui permet la création de nous lignes à partir des maîtres, 
        /// des lignes récupérées depuis le segment et des passes maîtres.
        /// </summary>
        /// <param name="lignesMaitre">Liste des lignes maîtres précédemment recensée.</param>
        /// <param name="ligneDetail">La ligne issue du segment et sur laquelle les passes maîtres doivent être 
        /// ajoutées.</param>
        /// <param name="listeSegment">Liste des segments.</param>
        /// <returns>Ligne modifiée.</returns>
        List<ImportValeurChamps> ReconstituerLigne(List<ImportLigne> lignesMaitre, ImportLigne ligneDetail, List<Collaboratif.Segment> listeSegment);
    }
}
