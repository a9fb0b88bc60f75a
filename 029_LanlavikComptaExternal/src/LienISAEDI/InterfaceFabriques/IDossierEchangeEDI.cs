/*
 * Declares how to build a BellatroDossierV2 from a dossier Guid; the result comes back inside a
 * BusinessResult, so a failure is reported with the value.
 */
using Lanlavik.Data;

using Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;
using Lanlavik.Compta.External.LienISAEDI.Version2;

using System;

namespace Lanlavik.Compta.External.LienISAEDI.InterfaceFabriques
{
    public interface IDossierEchangeEDI
    {
        /// <summary>
        /// Permet de charger les informations du dossier
        /// </summary>
        BusinessResult<BellatroDossierV2> CreerDossierSuiviEDI(Guid dossierID);
    }
}
