using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Favoris;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC
{
    /// <summary>
    /// Structure contenant les données d'un favori et le type de modification à effectuer via l'InterfacePC
    /// </summary>
    public class InterfacePCFavori
    {
        /// <summary>
        /// Accesseur sur le favori à modifier
        /// </summary>
        public Favori Favori { get; set; }

        /// <summary>
        /// Accesseur sur le type de modification à effectuer (Ajout, Suppression, Modification, Synchro)
        /// </summary>
        public TypeModification TypeModification { get; set; }
    }
}
