/*
 * Extension methods on InfosMvtStockApproUI that take a TypeMouvementStockAppro value and return
 * the matching analytical assignment list, base amount or percentage. The three methods share the
 * same switch over the movement kind. A caller can therefore loop over the kinds and read each
 * value without naming the separate properties for each kind.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Analytiques;
using Lanlavik.Compta.ComptaGenerale.Stocks.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.UIRules
{
    ///<summary>
    /// Classe des méthodes métiers des InfosMvtStockApproUI
    /// </summary>
    public static class InfosMvtStockApproUIRules
    {
        /// <summary>
        /// Donner Liste d'affectation pour type Mouvement
        /// </summary>
        public static List<LigneAffectationAnalytique> DonnerListeAffectationsPourTypeMvtStock(this InfosMvtStockApproUI infosMvtStockUI, TypeMouvementStockAppro typeMvtStockAppro)
        {
            // Only Consomme, EnCours and EnMagasin are mapped. Any other value, such as an integer
            // cast to the enum, throws InvalidEnumArgumentException naming the parameter.
            switch (typeMvtStockAppro)
            {
                case TypeMouvementStockAppro.Consomme:
                    // The assignment object for the chosen kind is dereferenced directly, so it
                    // must be set on the UI object, or a NullReferenceException follows.
                    return infosMvtStockUI.AffectationAnalytiqueConsomme.ListeAffectations;
                case TypeMouvementStockAppro.EnCours:
                    return infosMvtStockUI.AffectationAnalytiqueEnCours.ListeAffectations;
                case TypeMouvementStockAppro.EnMagasin:
                    return infosMvtStockUI.AffectationAnalytiqueEnMagasin.ListeAffectations;
                default:
                    throw new InvalidEnumArgumentException("typeMvtStockAppro", (int)typeMvtStockAppro, typeof(TypeMouvementStockAppro));
            }
        }

        /// <summary>
        /// Donner Assiette pour type Mouvement
        /// </summary>
        public static decimal? DonnerAssiettePourTypeMvtStock(this InfosMvtStockApproUI infosMvtStockUI, TypeMouvementStockAppro typeMvtStockAppro)
        {
            switch (typeMvtStockAppro)
            {
                case TypeMouvementStockAppro.Consomme:
                    // The base amount is nullable and is returned as held, with no default put in
                    // its place when it is unset.
                    return infosMvtStockUI.AssietteConsomme;
                case TypeMouvementStockAppro.EnCours:
                    return infosMvtStockUI.AssietteEnCours;
                case TypeMouvementStockAppro.EnMagasin:
                    return infosMvtStockUI.AssietteEnMagasin;
                default:
                    throw new InvalidEnumArgumentException("typeMvtStockAppro", (int)typeMvtStockAppro, typeof(TypeMouvementStockAppro));
            }
        }

        /// <summary>
        /// Donner Pourcentage pour type Mouvement
        /// </summary>
        public static decimal? DonnerPourcentagePourTypeMvtStock(this InfosMvtStockApproUI infosMvtStockUI, TypeMouvementStockAppro typeMvtStockAppro)
        {
            switch (typeMvtStockAppro)
            {
                case TypeMouvementStockAppro.Consomme:
                    // Same mapping as for the base amounts; a null percentage is passed back
                    // unchanged.
                    return infosMvtStockUI.PourcentageConsomme;
                case TypeMouvementStockAppro.EnCours:
                    return infosMvtStockUI.PourcentageEnCours;
                case TypeMouvementStockAppro.EnMagasin:
                    return infosMvtStockUI.PourcentageEnMagasin;
                default:
                    throw new InvalidEnumArgumentException("typeMvtStockAppro", (int)typeMvtStockAppro, typeof(TypeMouvementStockAppro));
            }
        }
    }
}
