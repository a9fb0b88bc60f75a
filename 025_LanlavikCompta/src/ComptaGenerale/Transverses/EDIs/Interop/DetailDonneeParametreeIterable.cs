namespace Lanlavik.Compta.ComptaGenerale.Transverses.EDIs.Interop
{
    /// <summary>
    /// Détail de la donnée paramétrée
    /// </summary>
    public class DetailDonneeParametreeIterable
    {
        /// <summary>
        /// Classe de formule à générer
        /// </summary>
        public string ClasseDeclaration { get; set; }
        /// <summary>
        /// Classe de la propriété
        /// </summary>
        public string ClasseLiee { get; set; }
        /// <summary>
        /// Propriété concernée
        /// </summary>
        public string Propriete { get; set; }
        /// <summary>
        /// Indice dans la propriété s'il s'agit d'une propriété itérable
        /// </summary>
        public string IndicePropriete { get; set; }
    }
}
