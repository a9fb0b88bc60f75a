using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Windows.Media;
using Lanlavik.Compta.ComptaGenerale.Editions.MoteurImpression.Constantes;
using Lanlavik.Data;
using Lanlavik.Compta.Common;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Preferences;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.PreferencesGenerales.Enumerations;
using Lanlavik.Compta.ComptaGenerale.Preferences.Enumerations;
using Lanlavik.Reporting.Data.ReportDescription.Graphic;
using Lanlavik.Reporting.ReportDescription;


namespace Lanlavik.Compta.ComptaGenerale.Preferences.StyleImpressions
{
    /// <summary>
    /// Classe qui contient les methodes communes du projet ComptaGenerale.UI
    /// </summary>
    public static class StyleImpressionUIRules
    {
        /// <summary>
        /// The allowed characters are ASCII letters, digits, hyphen and underscore. Spaces and
        /// accented letters are not included.
        /// </summary>
        public static string CaracteresAutorisesCodeStyle
        {
            get { return "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789-_"; }
        }

        /// <summary>
        /// vérifie que le nouveau code n'existe pas déjà dans la base.
        /// </summary>

        public static BusinessResult VerifierCodeStyleUnique(string nouveauCode, List<String> listeCodeExistant)
        {
            // The result comes back empty when the code is valid. Callers check it for errors and
            // do not rely on an exception.
            BusinessResult businessResult = new BusinessResult();

            // A null, empty or blank code gets only the "required" error and is not checked for
            // uniqueness. Past this point listeCodeExistant is read, so it must not be null when
            // the code is filled in.
            if (!String.IsNullOrWhiteSpace(nouveauCode)) //On vérifie que le code n'existe pas déjà dans la base
            {
                foreach (string code in listeCodeExistant)
                {
                    // The comparison is ordinal and case-sensitive, so "ABC" and "abc" count as
                    // different codes. Surrounding spaces are not trimmed.
                    if (String.Equals(nouveauCode, code))
                    {
                        businessResult.AddError(COBusinessErrorKinds.UniciteCode, "ComptaGenerale.Preferences.StyleImpressions.StyleImpressionError.CodeExistant");
                        // The result holds one uniqueness error, even if the list contains the
                        // code more than once.
                        break;
                    }
                }
            }
            else
            {
                businessResult.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Preferences.StyleImpressions.StyleImpressionError.CodeObligatoire");
            }

            return businessResult;
        }

        /// <summary>
        /// Vérifie que le code du style n'est pas vide
        /// </summary>
        /// <param name="code"></param>
        /// <returns></returns>
        public static BusinessResult VerifierCodeStyleNonNull(string code)
        {
            BusinessResult businessResult = new BusinessResult();
            // Whitespace-only codes count as empty, the same as in VerifierCodeStyleUnique.
            if (String.IsNullOrWhiteSpace(code))
            {
                businessResult.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Preferences.StyleImpressions.StyleImpressionError.CodeObligatoire");
            }

            return businessResult;
        }


        /// <summary>
        /// Vérifie que le libellé n'est pas vide
        /// </summary>
        /// <param name="libelle"></param>
        /// <returns></returns>
        public static BusinessResult VerifierLibelleNonNull(string libelle)
        {
            BusinessResult businessResult = new BusinessResult();
            // A label made only of whitespace counts as missing.
            if (String.IsNullOrWhiteSpace(libelle))
            {
                businessResult.AddError(COBusinessErrorKinds.DonneeObligatoire, "ComptaGenerale.Preferences.StyleImpressions.StyleImpressionError.LibelleObligatoire");
            }
            return businessResult;
        }

        /// <summary>
        /// Permet de convertir une couleur (type Color) en int (argb)
        /// </summary>
        /// <param name="couleur"></param>
        /// <returns></returns>
        public static int CouleurVersArgb(Color couleur)
        {
            // The bytes go in A, R, G, B order, so on a little-endian machine A becomes the lowest
            // byte of the int and B the highest. For A=0xFF, R=0x10, G=0x20, B=0x30 the result is
            // 0x302010FF, not 0xFF102030. IntVersCouleur reads the bytes back in the same order,
            // so a round trip gives the same colour. If you change the layout in one method,
            // change it in the other too.
            byte[] bytes = new byte[]
                               {
                                   couleur.A,
                                   couleur.R,
                                   couleur.G,
                                   couleur.B
                               };

            int result = BitConverter.ToInt32(bytes, 0);

            return result;
        }

        /// <summary>
        /// Permet de convertir un entier représentant une couleur (type argb) en type Color
        /// </summary>
        /// <param name="couleurAConvertir">couleur au format int (argb)</param>
        /// <param name="couleurDefaut"> couleur par défaut à utiliser si aucune couleur n'est fournie</param>
        /// <returns></returns>
        public static Color IntVersCouleur(Nullable<int> couleurAConvertir, int couleurDefaut)
        {
            // The default is used only when no value is given. A stored value of 0 is still
            // applied as given.
            int couleurAConvertirTemporaire = couleurDefaut;
            if (couleurAConvertir != null)
            {
                couleurAConvertirTemporaire = (Int32)couleurAConvertir;
            }
            // This unpacks the bytes in the same order CouleurVersArgb packs them: byte 0 is A,
            // then R, G and B. A default of 0 gives all four bytes as zero, which is black with
            // alpha 0, meaning fully transparent.
            byte[] bytesCouleur = BitConverter.GetBytes(couleurAConvertirTemporaire);
            byte aByte = bytesCouleur[0];
            byte rByte = bytesCouleur[1];
            byte gByte = bytesCouleur[2];
            byte bByte = bytesCouleur[3];
            return Color.FromArgb(aByte, rByte, gByte, bByte);
        }

        /// <summary>
        /// Permet de convertir un entier représentant une couleur (type argb) en type Color de la dll Editions
        /// </summary>
        /// <param name="couleurAConvertir">couleur au format int (argb)</param>
        /// <param name="couleurDefaut"> couleur par défaut à utiliser si aucune couleur n'est fournie</param>
        /// <returns></returns>
        public static System.Drawing.Color IntVersCouleurEditions(Nullable<int> couleurAConvertir, int couleurDefaut)
        {
            // This goes through the WPF colour so that both colour types use one byte layout.
            Color couleur = IntVersCouleur(couleurAConvertir, couleurDefaut);
            return System.Drawing.Color.FromArgb(couleur.A, couleur.R, couleur.G, couleur.B);
        }

        /// <summary>
        /// Permet de retourner les styles bloc par défaut (actuellement aucun)
        /// </summary>
        /// <returns></returns>
        public static Collection<GraphicStyle> DonnerStylesGraphiquesParDefaut()
        {
            // This always returns a new empty collection, so callers can add to it without
            // affecting other callers.
            return new Collection<GraphicStyle>();
        }

        /// <summary>
        /// Permet de convertir un objet de type StyleImpression (type ComptaGénérale) en collection de type GraphicStyle (type Outils)
        /// </summary>
        /// <param name="styleImpression"></param>
        /// <returns></returns>
        public static Collection<GraphicStyle> ConvertirStyleImpressionComptaVersOutils(StyleImpression styleImpression)
        {
            Collection<GraphicStyle> result = new Collection<GraphicStyle>();
            // A null style, or one with no frame list, gives an empty collection rather than null.
            if (styleImpression != null && !EnumerableHelper.IsNullOrEmpty(styleImpression.ListeStyleCadre))
            {
                foreach (StyleImpressionCadre styleCadreCompta in styleImpression.ListeStyleCadre)
                {
                    // Ne pas tenir compte des cadres liés à des modèles de forme (début)
                    if (!styleCadreCompta.EstParamForme)
                    {
                        GraphicStyle styleCadreOutils = ConvertirStyleImpressionCadreComptaVersOutils(styleCadreCompta);
                        if (styleCadreOutils != null)
                        {
                            result.Add(styleCadreOutils);
                        }
                    }

                    // Ne pas tenir compte des cadres liés à des modèles de forme (fin)
                }
            }

            return result;
        }

        /// <summary>
        /// Permet de convertir un objet de type StyleImpressionCadre (type ComptaGénérale) en GraphicStyle (type Outils)
        /// </summary>
        /// <param name="styleCadreCompta">type ComptaGénérale</param>
        /// <returns>type Outils</returns>
        public static GraphicStyle ConvertirStyleImpressionCadreComptaVersOutils(StyleImpressionCadre styleCadreCompta)
        {
            GraphicStyle result;
            // A null frame style gives null, and the caller skips null results.
            if (styleCadreCompta == null)
            {
                result = null;
            }
            else
            {
                // A frame type that is not listed falls back to the main frame style.
                string nomCadre = ConvertirTypeCadreComptaVersOutils(styleCadreCompta.TypeCadreStyle);
                Line ligne = new Line()
                {
                    Color = IntVersCouleurEditions(styleCadreCompta.CouleurContour, 0),
                    Style = styleCadreCompta.StyleContour
                };
                Shape forme = new Shape()
                {
                    Color = IntVersCouleurEditions(styleCadreCompta.CouleurFond, 0),
                    Curve = styleCadreCompta.EstAnglesArrondis ? 30 : 0
                };

                result = new GraphicStyle(nomCadre, EnumHelper.GetResourceString(styleCadreCompta.TypeCadreStyle), ligne, forme);
            }

            return result;
        }

        private static string ConvertirTypeCadreComptaVersOutils(TypeCadre typeCadre)
        {
            string result;
            switch (typeCadre)
            {
                case TypeCadre.BasDeTableau:
                    result = CstStyleImpression.BasTableau;
                    break;
                case TypeCadre.BProjeteCommentaire:
                    result = CstStyleImpression.BProjeteCommentaires;
                    break;
                case TypeCadre.BProjeteInterligne:
                    result = CstStyleImpression.BProjeteInterligne;
                    break;
                case TypeCadre.BProjeteTitre:
                    result = CstStyleImpression.BProjeteTitre;
                    break;
                case TypeCadre.CadreComparatif1:
                    result = CstStyleImpression.CadreComparatif1;
                    break;
                case TypeCadre.CadreComparatif2:
                    result = CstStyleImpression.CadreComparatif2;
                    break;
                case TypeCadre.Entete:
                    result = CstStyleImpression.Entete;
                    break;
                case TypeCadre.HautDeTableau:
                    result = CstStyleImpression.HautTableau;
                    break;
                case TypeCadre.Interligne:
                    result = CstStyleImpression.Interligne;
                    break;
                case TypeCadre.Plaquette2011:
                    result = CstStyleImpression.Plaquette2011;
                    break;
                case TypeCadre.Plaquette2011ColN:
                    result = CstStyleImpression.Plaquette2011Colonne;
                    break;
                case TypeCadre.SousTotal:
                    result = CstStyleImpression.SousTotal;
                    break;
                case TypeCadre.Total:
                    result = CstStyleImpression.Total;
                    break;
                // Any value not handled above, including new TypeCadre values, maps to
                // CadrePrincipal and never throws.
                default:
                    result = CstStyleImpression.CadrePrincipal;
                    break;
            }

            return result;
        }

        /// <summary>
        /// Permet de retourner les styles d'affichage par défaut
        /// </summary>
        /// <returns></returns>
        public static Collection<DisplayFormatStyle> DonnerFormatsAffichageParDefaut()
        {

            // The four label formats all come from the same Libelle preference. The real-number
            // formats have an empty format string, so no explicit format is set for them here.
            return new Collection<DisplayFormatStyle>()
                       {
                           new DisplayFormatStyle(CstFormatAffichage.LibelleCompte, FieldType.Text, PreferenceFormatRules.ObtenirFormatLibelleDepuisPref(EnumHelper.GetNumericValue(TypePrefGeneraleLibelleFormat.Libelle))),
                           new DisplayFormatStyle(CstFormatAffichage.LibelleEntete, FieldType.Text, PreferenceFormatRules.ObtenirFormatLibelleDepuisPref(EnumHelper.GetNumericValue(TypePrefGeneraleLibelleFormat.Libelle))),
                           new DisplayFormatStyle(CstFormatAffichage.LibelleMvt, FieldType.Text, PreferenceFormatRules.ObtenirFormatLibelleDepuisPref(EnumHelper.GetNumericValue(TypePrefGeneraleLibelleFormat.Libelle))),
                           new DisplayFormatStyle(CstFormatAffichage.LibelleAutre, FieldType.Text, PreferenceFormatRules.ObtenirFormatLibelleDepuisPref(EnumHelper.GetNumericValue(TypePrefGeneraleLibelleFormat.Libelle))),
                           new DisplayFormatStyle(CstFormatAffichage.Monetaire, FieldType.Number, string.Empty),
                           new DisplayFormatStyle(CstFormatAffichage.Ratio, FieldType.Number, string.Empty),
                           new DisplayFormatStyle(CstFormatAffichage.Quantite, FieldType.Number, string.Empty),
                           new DisplayFormatStyle(CstFormatAffichage.Nombre, FieldType.Number, string.Empty)
                       };
        }
    }
}
