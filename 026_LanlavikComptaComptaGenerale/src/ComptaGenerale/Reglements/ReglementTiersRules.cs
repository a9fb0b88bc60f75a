using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Intervalles;
using System;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements.Enumerations;
using Lanlavik.Exceptions;
using Lanlavik.CFGIP.General.Reglements;
using Lanlavik.CFGIP.General.Parametres.Tiers;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Reglements
{
    public static class ReglementTiersRules
    {
        /// <summary>
        /// Donne la limite d'intervalle du plan comptable correspondant au compte de contrepartie du règlement en cours.
        /// </summary>
        /// <param name="typeReglement"></param>
        /// <returns></returns>
        public static Int16 DonnerIntervalleCompteReglement(TypeReglement typeReglement)
        {
            Int16 result;
            if (typeReglement == TypeReglement.Especes)
            {
                result = IntervalleRules.CodeInterv_28_ComptesDeCaisse;
            }
            else
            {
                result = IntervalleRules.CodeInterv_6_ComptesFinanciers;
            }
            return result;
        }

        /// <summary>
        /// Obtient le <see cref="EnumRoleTiers"/> en fonction du type des tiers du règlement en cours
        /// </summary>
        /// <param name="typeTiers"></param>
        /// <returns></returns>
        public static Lanlavik.CFGIP.General.Parametres.Tiers.EnumRoleTiers DonnerCorrespondanceReglementTypeTiersVersEnumRoleTiers(Enumerations.ReglementTypeTiers typeTiers)
        {
            switch (typeTiers)
            {
                case ReglementTypeTiers.Client:
                    return EnumRoleTiers.Client;
                case ReglementTypeTiers.Fournisseur:
                    return EnumRoleTiers.Fournisseur;
                default:
                    // Any other value throws rather than guessing a role.
                    throw new EnumException(typeTiers);
            }
        }
    }
}
