/*
 * Supplies read-only display values derived from the selected convention type for the view of a
 * partner's convention. Each getter reloads the TypeConvention for TypeConventionId through the
 * ParametresTiers provider and returns null when the read fails or finds nothing. The DependOn
 * attributes tie these values to TypeConventionId, so they follow changes of the selected type.
 * LibellePartenaireEDI builds on TypeConventionTypePartenaireEDI and then reads the partner and
 * its title through two further providers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Linq.Expressions;

using Lanlavik.Windows.Data;
using Lanlavik.CFGIP.General.Parametres.Tiers;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Data;
using Lanlavik.CFGIP.Common;
using Lanlavik.CFGIP.General.Parametres.Tiers.Convention;

namespace Lanlavik.CFGIP.General.Tiers.Partenaires
{
    /// <summary>
    /// Vue pour la gestion de la partie <see cref="PartenaireTypeConvention"/> du client dans les conventions
    /// </summary>
    public partial class PartenaireTypeConventionView
    {
        #region Propriétés déportées

        /// <summary>
        /// Code du type de convention
        /// </summary>
        [DependOn("TypeConventionId")]
        public string TypeConventionCode
        {
            get
            {
                BusinessResult<TypeConvention> typeConventionResult = this.Module.InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireTypeConvention(this.TypeConventionId);
                // An empty code is turned into null, so callers see a single "no code" value.
                if (this.CheckBusinessResult(typeConventionResult) && typeConventionResult.Value != null && !string.IsNullOrEmpty(typeConventionResult.Value.Code))
                {
                    return typeConventionResult.Value.Code;
                }
                return null;
            }
        }

        /// <summary>
        /// Type de flux
        /// </summary>
        [DependOn("TypeConventionId")]
        public TypeFlux? TypeConventionTypeFlux
        {
            get
            {
                BusinessResult<TypeConvention> typeConventionResult = this.Module.InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireTypeConvention(this.TypeConventionId);
                if (this.CheckBusinessResult(typeConventionResult) && typeConventionResult.Value != null)
                {
                    return typeConventionResult.Value.TypeFlux;
                }
                return null;
            }
        }

        /// <summary>
        /// Format
        /// </summary>
        [DependOn("TypeConventionId")]
        public string TypeConventionTypeFormat
        {
            get
            {
                // Each getter does its own read; nothing is cached between the properties of the
                // same view.
                BusinessResult<TypeConvention> typeConventionResult = this.Module.InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireTypeConvention(this.TypeConventionId);
                // A type with no format list yields null, while a list whose entries all lack a
                // format yields an empty string.
                if (this.CheckBusinessResult(typeConventionResult) && typeConventionResult.Value != null
                    && typeConventionResult.Value.ListeFormatEDI != null)
                {
                    List<string> listFormat = new List<string>();
                    foreach (TypeConventionFormatEDI formatEDI in typeConventionResult.Value.ListeFormatEDI)
                    {
                        // Entries without a FormatEDI value are skipped rather than producing an
                        // empty item in the joined text.
                        if (formatEDI.FormatEDI.HasValue)
                            listFormat.Add(EnumHelper.GetResourceString(formatEDI.FormatEDI.Value));
                    }
                    // Example: two formats whose resource strings are A and B give "A; B"; a
                    // single format gives its text with no separator.
                    return string.Join("; ", listFormat);
                }
                return null;
            }
        }

        /// <summary>
        /// Partenaire EDI du type de convention
        /// </summary>
        [DependOn("TypeConventionId")]
        public Guid? TypeConventionTypePartenaireEDI
        {
            get
            {
                BusinessResult<TypeConvention> typeConventionResult = this.Module.InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireTypeConvention(this.TypeConventionId);
                // Returning null when PartenaireEDIId has no value lets LibellePartenaireEDI skip
                // its partner lookup.
                if (this.CheckBusinessResult(typeConventionResult) && typeConventionResult.Value != null
                    && typeConventionResult.Value.PartenaireEDIId.HasValue)
                {
                    return typeConventionResult.Value.PartenaireEDIId.Value;
                }
                return null;
            }
        }

        /// <summary>
        /// Libellé du type de convention
        /// </summary>
        [DependOn("TypeConventionId")]
        public string LibelleTypeConvention
        {
            get
            {
                BusinessResult<TypeConvention> typeConventionResult = this.Module.InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireTypeConvention(this.TypeConventionId);
                // As for the code, an empty label is reported as null.
                if (this.CheckBusinessResult(typeConventionResult) && typeConventionResult.Value != null && !string.IsNullOrEmpty(typeConventionResult.Value.Libelle))
                {
                    return typeConventionResult.Value.Libelle;
                }
                return null;
            }
        }

        /// <summary>
        /// Libellé du partenaire EDI
        /// </summary>
        [DependOn("TypeConventionTypePartenaireEDI")]
        public string LibellePartenaireEDI
        {
            get
            {
                // The getter of TypeConventionTypePartenaireEDI runs again here and once more
                // below, so the convention type is read twice per evaluation.
                if (!GuidHelper.IsNullOrEmpty(this.TypeConventionTypePartenaireEDI))
                {
                    BusinessResult<PartenaireCFGIP> partenaireResult = this.Module.InstanceFor<PartenairesBusinessDataProvider>(PartenairesBusinessDataProvider.DefaultDescription).LirePartenaire(this.TypeConventionTypePartenaireEDI.Value);
                    // Unlike the other getters, the result is tested with IsSuccess directly
                    // instead of CheckBusinessResult.
                    if (partenaireResult.IsSuccess && partenaireResult.Value != null)
                    {
                        // Starts empty, so when there is no title or the title read fails, the
                        // label is made from the name alone.
                        string libelle = string.Empty;
                        if (!GuidHelper.IsNullOrEmpty(partenaireResult.Value.Titre))
                        {
                            // The title is read by building a Titre that carries only the Id.
                            BusinessResult<Titre> titreResult = this.Module.InstanceFor<ParametresTiersBusinessDataProvider>(ParametresTiersBusinessDataProvider.DefaultDescription).LireTitre(new Titre() { Id = partenaireResult.Value.Titre.Value });
                            if (titreResult.IsSuccess && titreResult.Value != null)
                                libelle = titreResult.Value.LibelleListe;
                        }
                        // Private persons are labelled title, Nom, Prenom. Example: title "M.",
                        // Nom N, Prenom P gives "M. N P", or "N P" without a title.
                        if (partenaireResult.Value.TypeDenomination == TypeDenomination.Particulier)
                        {
                            if (!string.IsNullOrEmpty(libelle))
                                libelle = libelle + " " + partenaireResult.Value.Nom + " " + partenaireResult.Value.Prenom;
                            else
                                libelle = partenaireResult.Value.Nom + " " + partenaireResult.Value.Prenom;
                        }
                        else if (!string.IsNullOrEmpty(libelle))
                        {
                            // Other partners use the denomination, preceded by the title and a
                            // space when a title label was found.
                            libelle = libelle + " " + partenaireResult.Value.Denomination;
                        }
                        else
                        {
                            libelle = partenaireResult.Value.Denomination;
                        }
                        return libelle;
                    }
                }
                // Reached when there is no EDI partner or the partner read fails or returns
                // nothing.
                return null;
            }
        }
        #endregion
    }
}
