/*
 * Events that can trigger a process, numbered implicitly in declaration order from Creation = 0 to
 * EcranSaisie = 5.
 */
namespace Lanlavik.Compta.Common.ApplicationParametree.Commun
{
    /// <summary>
    /// Evènement déclencheur d'un processus
    /// </summary>
    public enum EnumTypeEvenementDeclencheur
    {
        Creation,
        Sauvegarde,
        OuvertureArbre,
        ArbreSaisie,
        OuvertureEcranSaisie,
        EcranSaisie
    }
}
