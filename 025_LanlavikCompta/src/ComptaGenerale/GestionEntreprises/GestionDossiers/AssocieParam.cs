/*
 * Declares an empty class with only a parameterless constructor, so an instance carries no data
 * and does nothing beyond being passed around.
 */
namespace Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers
{
    using DonneeParametrees = Lanlavik.Compta.Common.DonneeParametrees;
    using Lanlavik.Compta.Common.Echanges.TransfertsPosteServeur.Enumerations;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers.FicheEntrepriseIndiv;
    using Lanlavik.Data;
    using Lanlavik.Compta.ComptaGenerale.GestionEntreprises.GestionDossiers;

    public class AssocieParam
    {
        public AssocieParam()
        {
        }
    }
}
