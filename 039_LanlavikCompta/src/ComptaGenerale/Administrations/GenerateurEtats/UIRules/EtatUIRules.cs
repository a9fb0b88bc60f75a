/*
 * Validates a report definition and its attached forms on the consultation screen, builds that
 * screen's default grid layout, and gives text length limits for the enumerated properties. Each
 * validation method starts with an empty BusinessResult, adds one error per broken rule, and
 * returns it. Each error carries a resource key, and usually a selector for the property at fault.
 * No state is kept between calls, so the checks can run and be merged in any order.
 * DonnerFormatStateParDefaut and DefinirMaxLength are pure lookups.
 */
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtat;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.Enumerations;
using Lanlavik.Data;
using Lanlavik.Data.FormatState;
using System.Collections.Generic;
using System.Linq;
using static Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.EtatRules;

namespace Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats.UIRules
{
    /// <summary>
    /// Stateless helpers: every member is static and reads only its arguments, apart from the
    /// constants imported statically from EtatRules.
    /// </summary>
    public static class EtatUIRules
    {
        #region Méthodes publiques

        /// <summary>
        /// Contrôler l'unicité du code de l'état
        /// </summary>
        /// <param name="listeParamEtat">La liste des états paramètre</param>
        /// <param name="paramEtat">L'état courant</param>
        /// <returns><see cref="BusinessResult"/></returns>
        public static BusinessResult ControlerUniciteCodeEtat(IEnumerable<ParamEtat> listeParamEtat, ParamEtatView paramEtat)
        {
            // An untouched result means the check passed; callers test or merge it rather than
            // catching exceptions.
            var result = new BusinessResult();

            // A clash needs all three to match: code through EqualsIgnoreCase, perimeter through
            // IsEqual, and TypeEtat by plain equality. For example, code "BIL" clashes with an
            // existing "bil" only when both the perimeter and the type are also the same. An empty
            // list never clashes.
            if (listeParamEtat.Any(etat => etat.Code.EqualsIgnoreCase(paramEtat.Code) && etat.PerimetreId.IsEqual(paramEtat.PerimetreId) && etat.TypeEtat == paramEtat.TypeEtat))
            {
                // The lambda names Code as the property at fault, so the error can be shown
                // against the code field rather than as a general message.
                result.AddError(() => paramEtat.Code, COBusinessErrorKinds.UniciteCode, "ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtatForm.UniciteCodeEtat");
            }

            return result;
        }

        /// <summary>
        /// Contrôler la présence du code et du libellé obligatooires
        /// </summary>
        /// <param name="paramEtat">L'état courant</param>
        /// <returns><see cref="BusinessResult"/></returns>
        public static BusinessResult ControlerPresenceCodeLibelleEtat(ParamEtatView paramEtat)
        {
            var result = new BusinessResult();

            // Uses IsNullOrEmpty, so a code made only of spaces passes here, unlike the Code and
            // Libelle checks in FormeUIRules.ControlerForme.
            if (paramEtat.Code.IsNullOrEmpty())
            {
                result.AddError(() => paramEtat.Code, COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtatForm.CodeLibelleObligatoire");
            }

            // Checked independently of the code. When both are missing the result holds two errors
            // with the same message key, one tied to each property.
            if (paramEtat.Libelle.IsNullOrEmpty())
            {
                result.AddError(() => paramEtat.Libelle, COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtatForm.CodeLibelleObligatoire");
            }

            return result;
        }

        /// <summary>
        /// Méthode permet de controler l'existence d'une forme
        /// </summary>
        /// <param name="forme"></param>
        /// <returns></returns>
        public static BusinessResult ConstrolerExistenceForme(Forme forme)
        {
            var result = new BusinessResult();

            // A null form is the only failing case, so the caller must have already tried the
            // lookup and passes its outcome here.
            if (forme == null)
            {
                // No property selector is given, so this error belongs to the whole result rather
                // than to a field.
                result.AddError(COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtatForm.EtatFormeInexistant");
            }

            return result;
        }

        /// <summary>
        /// Méthode permet de contrôler l'existence d'une forme
        /// </summary>
        /// <param name="etatForme">L'état courant</param>
        /// <returns></returns>
        public static BusinessResult ConstrolerExistenceForme(EtatFormeView etatForme)
        {
            var result = new BusinessResult();

            // This overload judges existence only by a non-empty CodeForme on the row. It
            // dereferences etatForme, so a null row throws instead of producing an error.
            if (etatForme.CodeForme.IsNullOrEmpty())
            {
                result.AddError(() => etatForme.CodeForme, COBusinessErrorKinds.DonneeIntrouvable, "ComptaGenerale.Administrations.GenerateurEtats.ConsultationEtatForm.EtatFormeInexistant");
            }
            return result;
        }

        /// <summary>
        /// Méthode qui donne le format state par défaut
        /// </summary>
        public static MainFormatState DonnerFormatStateParDefaut()
        {
            // A new object graph is built on each call, so a caller can change the returned layout
            // without altering later defaults. IdForm and the control names identify what each
            // state applies to.
            return new MainFormatState
            {
                IdForm = "ConsultationEtat",
                FormatStates =
                    new List<FormatStateElementBase>
                    {
                        new ContentControlFormatState
                        {
                            // The one top-level element wraps a single grid; the grid's column
                            // states are its only children.
                            Name = "xCompositionUIControl_EtatForme",
                            ChildrenFormatState = new List<FormatStateElementBase>
                            {
                                new ExtendedDataGridFormatState
                                {
                                    // Thirteen columns, with Order running 0 to 12. Only the first
                                    // five (order, code, form type, perimeter, form label) start
                                    // visible. The eight title, summary, image, duplex and tray
                                    // columns start hidden. Widths are doubles.
                                    Name = "x_ExtendedDataGrid_EtatForme",
                                    ColumnFormatStates = new List<ExtendedDataGridColumnFormatState>
                                    {
                                        new ExtendedDataGridColumnFormatState
                                        {
                                            // This is the only column given a SortOrder, so the
                                            // default view is sorted by order alone.
                                            Name = "xColumnOrdre_EtatForme",
                                            Order = 0,
                                            IsVisible = true,
                                            Width = 30d,
                                            SortOrder = 0
                                        },
                                        new ExtendedDataGridColumnFormatState
                                        {
                                            Name = "xColumnCode_EtatForme",
                                            Order = 1,
                                            IsVisible = true,
                                            Width = 100d
                                        },
                                        new ExtendedDataGridColumnFormatState
                                        {
                                            Name = "xColumnTypeForme_EtatForme",
                                            Order = 2,
                                            IsVisible = true,
                                            Width = 150d
                                        },
                                        new ExtendedDataGridColumnFormatState
                                        {
                                            Name = "xColumnPerimetre_EtatForme",
                                            Order = 3,
                                            IsVisible = true,
                                            Width = 100d
                                        },
                                        new ExtendedDataGridColumnFormatState
                                        {
                                            Name = "xColumnLibelleForme_EtatForme",
                                            Order = 4,
                                            IsVisible = true,
                                            Width = 250d
                                        },
                                        new ExtendedDataGridColumnFormatState
                                        {
                                            Name = "xColumnLibelleTitre_EtatForme",
                                            Order = 5,
                                            IsVisible = false,
                                            Width = 250d
                                        },
                                        new ExtendedDataGridColumnFormatState
                                        {
                                            Name = "xColumnSommaire_EtatForme",
                                            Order = 6,
                                            IsVisible = false,
                                            Width = 130d
                                        },
                                        new ExtendedDataGridColumnFormatState
                                        {
                                            Name = "xColumnLibelleSommaire_EtatForme",
                                            Order = 7,
                                            IsVisible = false,
                                            Width = 250d
                                        },
                                        new ExtendedDataGridColumnFormatState
                                        {
                                            Name = "xColumnImage1_EtatForme",
                                            Order = 8,
                                            IsVisible = false,
                                            Width = 250d
                                        },
                                        new ExtendedDataGridColumnFormatState
                                        {
                                            Name = "xColumnImage2_EtatForme",
                                            Order = 9,
                                            IsVisible = false,
                                            Width = 250d
                                        },
                                        new ExtendedDataGridColumnFormatState
                                        {
                                            Name = "xColumnRectoVerso_EtatForme",
                                            Order = 10,
                                            IsVisible = false,
                                            Width = 100d
                                        },
                                        new ExtendedDataGridColumnFormatState
                                        {
                                            Name = "xColumnBac_EtatForme",
                                            Order = 11,
                                            IsVisible = false,
                                            Width = 120d
                                        },
                                        new ExtendedDataGridColumnFormatState
                                        {
                                            Name = "xColumnForcerBac_EtatForme",
                                            Order = 12,
                                            IsVisible = false,
                                            Width = 100d
                                        }
                                    }
                                }
                            }
                        }
                    }
            };
        }

        /// <summary>
        /// Méthode qui défini la taille max du textbox
        /// </summary>
        /// <param name="valeurEnum">Valeur enum</param>
        /// <param name="typeEnum">Type enum</param>
        /// <returns><see cref="int"/></returns>
        public static int DefinirMaxLength(object valeurEnum, string typeEnum)
        {
            // Any value that no case below sets keeps this 0, the same value the explicit Titre1
            // case returns.
            var maxLength = 0;

            // typeEnum is the discriminator that chooses which enum valeurEnum is cast to. Any
            // string other than this constant falls to the generation-property branch. A null
            // typeEnum throws here.
            if (typeEnum.Equals(CstProprieteCaracteristiqueEtat))
            {
                // valeurEnum must be a boxed value that unboxes to ProprieteCaracteristiqueEtat,
                // or the cast throws.
                var propriete = (ProprieteCaracteristiqueEtat)valeurEnum;
                switch (propriete)
                {
                    // These two values break out without assigning, so they return the initial 0.
                    case ProprieteCaracteristiqueEtat.NumeroDossierCedx:
                    case ProprieteCaracteristiqueEtat.NumeroEtablissementCedx:
                        break;

                    // Assigns the value already held, so Titre1 also returns 0.
                    case ProprieteCaracteristiqueEtat.Titre1:
                        maxLength = 0;
                        break;

                    // DimensionCX and the next pair share the limit 10 but sit in separate case
                    // groups.
                    case ProprieteCaracteristiqueEtat.DimensionCX:
                        maxLength = 10;
                        break;

                    case ProprieteCaracteristiqueEtat.NumeroAifCedx:
                    case ProprieteCaracteristiqueEtat.NumeroDeclarationCedx:
                        maxLength = 10;
                        break;

                    // The two images and the global description all allow 255 characters.
                    case ProprieteCaracteristiqueEtat.Image1:
                    case ProprieteCaracteristiqueEtat.Image2:
                    case ProprieteCaracteristiqueEtat.DescriptionGlobaleCedx:
                        maxLength = 255;
                        break;

                    // The characteristic DonneeImpl is limited to 80, while the generation
                    // DonneeImpl in the other branch gets 255: the same name gives different
                    // limits depending on typeEnum.
                    case ProprieteCaracteristiqueEtat.DonneeImpl:
                        maxLength = 80;
                        break;
                }
            }
            else
            {
                // Same unboxing rule: anything that does not unbox to ProprieteGenerationEtat
                // makes the cast throw.
                var propriete = (ProprieteGenerationEtat)valeurEnum;

                // Only Bac, Classeur and DonneeImpl get 255; every other generation property
                // returns 0.
                switch (propriete)
                {
                    case ProprieteGenerationEtat.Bac:
                    case ProprieteGenerationEtat.Classeur:
                    case ProprieteGenerationEtat.DonneeImpl:
                        maxLength = 255;
                        break;
                }
            }

            // Worked example: (ProprieteCaracteristiqueEtat.Image1,
            // CstProprieteCaracteristiqueEtat) returns 255, and (ProprieteGenerationEtat.Bac, any
            // other string) also returns 255.
            return maxLength;
        }

        #endregion Méthodes publiques
    }
}
