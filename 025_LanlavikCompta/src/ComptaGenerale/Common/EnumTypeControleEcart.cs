namespace Lanlavik.Compta.ComptaGenerale.Common
{
    /// <summary>
    /// Type de contrôle d'un écart.
    /// </summary>
    public enum EnumTypeControleEcart
    {
        ControlerExistenceCommentaire,
        EcartNonTolere
    }
}
