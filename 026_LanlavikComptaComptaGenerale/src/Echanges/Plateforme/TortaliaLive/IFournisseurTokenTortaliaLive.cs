/*
 * Contract that produces a TortaliaLive token string from domain and folder identity.
 */
using System;

using Lanlavik.Data;


namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive
{
    public interface IFournisseurTokenTortaliaLive
    {
        BusinessResult<String> FournirTokenTortaliaLive(Int32 domaineId, Guid dossierId, String codeDossier, String libelleDossier);
    }
}
