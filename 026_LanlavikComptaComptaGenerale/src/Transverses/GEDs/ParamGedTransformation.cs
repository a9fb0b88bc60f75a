using Lanlavik.Compta.Common.Ged;
using Lanlavik.Compta.Common.Ged.Interop;
using System;

namespace Lanlavik.Compta.ComptaGenerale.Transverses.GEDs
{
    /// <summary>
    /// Classe permettant d'effectuer différentes transformations de classes au contrat abstrait
    /// </summary>
    public static class ParamGedTransformation
    {
        /// <summary>
        /// Transformation d'un TypeEtatInterop du contrat abstrait en ParamGedTypeEtatDetail de l'interface
        /// </summary>
        /// <param name="typeEtatInterop">Le typeEtatInterop du contrat abstrait</param>
        public static ParamGedTypeEtatDetail TypeEtatInteropVersParamGedTypeEtatDetail(TypeEtatInterop typeEtatInterop)
        {
            // Each call generates a new Id, so converting the same item twice gives two distinct
            // entries.
            var typeEtat = new ParamGedTypeEtatDetail
            {
                Id = Guid.NewGuid(),
                CodeTypeEtat = typeEtatInterop.Code,
                LibelleTypeEtat = typeEtatInterop.Libelle,
                EtatDetails = new System.Collections.Generic.List<ParamGedEtatDetail>()
            };
            // Every report of the type is converted. A null Items throws.
            foreach (var etatInterop in typeEtatInterop.Items)
            {
                var etatDetail = EtatInteropVersParamGedEtatDetail(etatInterop);
                typeEtat.EtatDetails.Add(etatDetail);
            }
            return typeEtat;
        }

        /// <summary>
        /// Transformation d'un EtatInterop du contrat abstrait en ParamGedEtatDetail de l'interface
        /// </summary>
        /// <param name="etatInterop">Le etatInterop du contrat abstrait</param>
        public static ParamGedEtatDetail EtatInteropVersParamGedEtatDetail(EtatInterop etatInterop)
        {
            // Starts with empty data, so until it is filled in, SupprimerElementsVides would
            // remove this entry.
            return new ParamGedEtatDetail
            {
                Id = Guid.NewGuid(),
                CodeEtat = etatInterop.Code,
                LibelleEtat = etatInterop.Libelle,
                OrigineEtat = etatInterop.Origine,
                Donnees = new ParamGedDonneesEtat()
            };
        }

        /// <summary>
        /// Transformation d'un PlaquetteInterop du contrat abstrait en ParamGedPlaquetteDetail de l'interface
        /// </summary>
        /// <param name="plaquetteInterop">Le plaquetteInterop du contrat abstrait</param>
        public static ParamGedPlaquetteDetail PlaquetteInteropVersParamGedPlaquetteDetail(PlaquetteInterop plaquetteInterop)
        {
            // Starts with empty data and a new Id, as for reports, so an unfilled booklet is
            // pruned by SupprimerElementsVides.
            return new ParamGedPlaquetteDetail
            {
                Id = Guid.NewGuid(),
                CodePlaquette = plaquetteInterop.Code,
                LibellePlaquette = plaquetteInterop.Libelle,
                OriginePlaquette = plaquetteInterop.Origine,
                Donnees = new ParamGedDonneesPlaquette()
            };
        }
    }
}
