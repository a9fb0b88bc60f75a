/*
 * Outcome of a signature check: failed, succeeded or file missing.
 */
namespace Lanlavik.Compta.Common.Echanges.SignatureEchanges
{
    public enum TypeRetourControleSignature
    {
        ControleEchoue = 0,
        ControleReussi = 1,
        FichierInexistant = 2
    }
}
