/*
 * Names the channels that deliver bank statements; members are numbered implicitly from zero in
 * declaration order.
 */
namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Parametrages.Enumerations
{
    /// <summary>
    /// Fournisseur (canal) des relevés bancaires.
    /// </summary>
    public enum TypeFournisseurReleveBancaire
    {
        Sycomore,
        SycomoreReleves,
        LocalRepertoire,
        Autre,
        Boa,
        JeDeclare,
        Plateforme,
        Brasser,
        Cedicam,
        Cedricom,
        CedricomRelB,
        CedricomRelL,
        Courrier,
        Csv,
        Docapost,
        FluxCommun,
        JeDeclareRelB,
        Manuel,
        /// <summary>
        /// Last member, value 18; new members go after it so that existing values stay unchanged.
        /// </summary>
        Tampon
    }
}
