/*
 * Declares one lookup that returns a BellatroDossierV2 for a dossier Guid, inside a
 * BusinessResult.
 */
using Lanlavik.Data;
using Lanlavik.Compta.External.LienISAEDI.Version2;

using System;

namespace Lanlavik.Compta.External.LienISAEDI.InterfaceFabriques
{
    public interface IDossierEchangeEDIFactory
    {
        BusinessResult<BellatroDossierV2> ObtenirDossierSuiviEDI(Guid dossierID);
    }
}
