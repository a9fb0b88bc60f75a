/*
 * Declares a lookup that returns a BellatroExerciceV2 inside a BusinessResult; unlike
 * IExerciceEchangeEDI, it also takes the dossier Guid with the Exercice, AcompteCVAEEDI list and
 * societe.
 */
using Lanlavik.Data;
using Lanlavik.Compta.External.LienISAEDI.Version2;

using System;
using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;

namespace Lanlavik.Compta.External.LienISAEDI.InterfaceFabriques
{
    public interface IExerciceEchangeEDIFactory
    {
        BusinessResult<BellatroExerciceV2> ObtenirExerciceSuiviEDI(Guid dossierID, Exercice exercice, List<AcompteCVAEEDI> acomptesCVAEEDI, string societe);
    }
}
