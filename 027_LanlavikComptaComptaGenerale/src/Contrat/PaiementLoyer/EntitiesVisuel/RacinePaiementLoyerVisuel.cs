using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.PaiementLoyer.EntitiesVisuel
{
    /// <summary>
    /// Représentation visuelle qui sert de root au modèle de la popup de saisie
    /// d'un paiement de loyers
    /// </summary>
    public class RacinePaiementLoyerVisuel
    {
        /// <summary>
        /// This is the root of the popup model.
        /// </summary>
        public SelectionPaiementLoyerVisuel Selection { get; set; }
    }
}
