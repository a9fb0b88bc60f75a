/*
 * Contract that drives a TortaliaLive publication for one folder and returns its outcome.
 */
using System;

using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.TortaliaLive
{
    public interface IPiloteEnvoiTortaliaLive
    {
        BusinessResult<ResultatPublicationTortaliaLive> Envoyer(Int32 domaineId, Guid dossierId, String codeDossier);
    }
}
