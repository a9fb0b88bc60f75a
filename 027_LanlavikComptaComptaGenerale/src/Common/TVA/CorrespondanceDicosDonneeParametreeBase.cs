namespace Lanlavik.Compta.ComptaGenerale.Common.TVA
{
    /// <summary>
    /// Représente la correspondance entre:
    ///  - la définition d'une donnée paramétrée (expression et libellé utilisé en filtre de liste)
    ///  - les valeurs sélectionnées par l'utilisateur issues des listes filtrées des dictionnaires
    /// </summary>
    public class CorrespondanceDicosDonneeParametreeBase
    {
        /// <summary>
        /// Expression de la donnée listée
        /// </summary>
        public string ExpressionDonneeParametree { set; get; }

        /// <summary>
        /// Libelle de la donnée listée
        /// </summary>
        public string Libelle { set; get; }
    }
}
