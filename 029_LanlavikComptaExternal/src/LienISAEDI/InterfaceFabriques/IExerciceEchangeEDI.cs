/*
 * Declares how to build a BellatroExerciceV2 from an Exercice, its list of AcompteCVAEEDI entries
 * and a societe string; the result comes back inside a BusinessResult.
 */
using Lanlavik.Data;
using Lanlavik.Compta.External.LienISAEDI.Version2;

using System.Collections.Generic;
using Lanlavik.Compta.ComptaGenerale.Transverses.LienBellatroEDI;
using Lanlavik.Compta.ComptaGenerale.Periodes.Exercices;

namespace Lanlavik.Compta.External.LienISAEDI.InterfaceFabriques
{
    public interface IExerciceEchangeEDI
    {
        /// <summary>
        /// Permet de charger les informations de l'exercice
        /// </summary>
        BusinessResult<BellatroExerciceV2> CreerExerciceSuiviEDI(Exercice exercice, List<AcompteCVAEEDI> acomptesCVAEEDI, string societe);
    }
}
