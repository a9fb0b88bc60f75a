using System;

namespace Lanlavik.Compta.Plateforme.Accesseurs.Transverses
{
    /// <summary>
    /// Interface pour le calcul de signatures HMAC.
    /// </summary>
    public interface ISignatureCalculator
    {
        /// <summary>
        /// Effectue le calcul de la signature
        /// </summary>
        /// <param name="secret">Secret pour sécurisation</param>
        /// <param name="value">Valeur à signer</param>
        /// <returns>Résultat du calcul HMAC</returns>
        String Signature(Byte[] secret, String value);
    }
}
