using System;

using Lanlavik.Data;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive
{
    public interface ILecteurTokenTortaliaLive
    {
        /// <summary>
        /// Turns a token string into a TokenTortaliaLive for the domain.
        /// </summary>
        BusinessResult<TokenTortaliaLive> LireToken(Int32 domaineId, String token);
    }
}
