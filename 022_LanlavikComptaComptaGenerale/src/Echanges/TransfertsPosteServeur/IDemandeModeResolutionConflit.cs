/*
 * Asks which conflict resolution mode to use, given the server's characteristics and the current
 * workstation's name and type.
 */
using Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.TransfertsPosteServeur
{
    public interface IDemandeModeResolutionConflit
    {
        ModeResolutionConflit DemandeModeResolutionConflit(CaracteristiquesServeur caracteristiquesServeur, string nomPosteCourant, TypePoste typePosteCourant);
    }
}
