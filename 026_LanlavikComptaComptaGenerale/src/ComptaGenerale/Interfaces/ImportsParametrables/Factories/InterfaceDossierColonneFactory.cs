using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Collaboratif;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.ImportsParametrables.Factories
{
    /// <summary>
    /// Factory de l'objet interfaceDossierColonne
    /// </summary>
    public static class InterfaceDossierColonneFactory
    {
        /// <summary>
        /// Initialiser une Interfacedossiercolonne
        /// </summary>
        /// <param name="typeCol">le typecol de la colonne</param>
        /// <returns>l'interfacedossiercolonne initialisée</returns>
        public static InterfaceDossierColonne InitialiserInterfaceDossierColonne(TypeCol typeCol)
        {
            return new InterfaceDossierColonne
            {
                TypeCol = typeCol
            };
        }
        
        /// <summary>
        /// Initialiser une Interfacedossiercolonne
        /// </summary>
        /// <param name="typeCol">le typecol de la colonne</param>
        /// <param name="numeroColonne">le numerocolonne de la colonne</param>
        /// <returns>l'interfacedossiercolonne initialisée</returns>
        public static InterfaceDossierColonne InitialiserInterfaceDossierColonne(TypeCol typeCol,int numeroColonne)
        {
            var interfaceDossierColonne = InitialiserInterfaceDossierColonne(typeCol);
            interfaceDossierColonne.NumeroColonne = numeroColonne;
            
            return interfaceDossierColonne;
        }
        
        /// <summary>
        /// Initialiser une Interfacedossiercolonne
        /// </summary>
        /// <param name="colonneParam">La colonne servant à l'initialisation</param>
        /// <returns>l'interfacedossiercolonne initialisée</returns>
        public static InterfaceDossierColonne InitialiserInterfaceDossierColonne(Collaboratif.Colonne colonneParam)
        {
            
            // OrdreBrut is taken as 1-based and NumeroColonne as 0-based: OrdreBrut 3 gives column
            // 2.
            return new InterfaceDossierColonne()
            {
                ColonneDossierId = System.Guid.NewGuid(), 
                TypeCol = colonneParam.TypeCol,
                NumeroColonne = colonneParam.OrdreBrut - 1,
                TypeColonneId = colonneParam.TypeCol.Id,
                FormatDate = colonneParam.FormatDate
            };
        }
    }
}
