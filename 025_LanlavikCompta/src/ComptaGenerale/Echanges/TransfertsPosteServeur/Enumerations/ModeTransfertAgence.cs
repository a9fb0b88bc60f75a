/*
 * Modes of transfer with an agency, numbered 0 to 11 in declaration order, so inserting a member
 * renumbers every later one.
 */
namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations
{
    /// <summary>
    /// Mode de transfert avec une agence.
    /// </summary>
    public enum ModeTransfertAgence
    {
        Reseau,
        Fichier,
        ServeurDistant,
        AvecConnexion,
        AvecDossier,
        Serveur,
        TransfertParServices,
        Autonome,
        CopieDossierMultipostes,
        Service,
        Svg,
        TransfertParRepertoire
    }
}
