/*
 * Transfer destinations, numbered 0 to 13 in declaration order.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Parametrages
{
    /// <summary>
    /// Destination d'un transfert.
    /// </summary>
    public enum DestinationTransfert
    {
        /// <summary>
        /// Zero, so the default is WebTransfert, not Defaut, Aucune or Indefini.
        /// </summary>
        WebTransfert,
        AutreServeur,
        EnComptabilite,
        Serveur,
        Autre,
        Defaut,
        Aucune,
        ChangerCSCoHostingServeur,
        Disque,
        Indefini,
        ServeurData,
        ServeurPrincipal,
        ServeurSecondaire,
        ServeurTransfert
    }
}
