using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using Lanlavik.Exceptions;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Common.Imports.Classes
{
    /// <summary>
    /// Objet qui décrit une ligne du CSV correspondant à un UnitType et met le UnitType par rapport aux autres
    /// </summary>
    public class ImportTypeLigne<T> : ImportTypeLigne
        where T : new()
    {
        #region Propriétés

        /// <summary>
        /// Instance de la méthode déléguée pour enregistrer la donnée décodée dans un UnitType..
        /// </summary>
        private DelegateStockerObjet<ImportGroupeLignes, T> StockerObjet { get; set; }

        /// <summary>
        /// Caractère décimal qui doit être converti.
        /// </summary>
        /// <value>Varie en fonction du paramètrage [INTERNATIONAL] de la langue française.</value>
        private string CaractereDecimalAConvertir
        {
            get
            {
                // Computed once from the current culture and cached; the "other" separator is the
                // one to replace, e.g. with a "," culture, "." becomes the character to convert.
                if (string.IsNullOrEmpty(_caractereDecimalAConvertir))
                {
                    if (CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator == ".")
                    {
                        _caractereDecimalAConvertir = ",";
                    }
                    else
                    {
                        _caractereDecimalAConvertir = ".";
                    }
                }

                return _caractereDecimalAConvertir;
            }
        }

        #endregion Propriétés

        #region Méthodes

        /// <summary>
        /// Méthode qui récupère les propriétés décorée par des attributs pour les mettre dans une collection interne.
        /// </summary>
        private void RenseignerCollectionChamps()
        {
            // An instance is created only to read its property list; the field order in Champs
            // follows reflection order, not ImportAttribute.Order, which is kept separately in
            // Index.
            T objetDestination = new T();
            PropertyInfo[] prpt = objetDestination.GetType().GetProperties();
            foreach (PropertyInfo pr in prpt)
            {
                object[] importAttributes = pr.GetCustomAttributes(typeof(ImportAttribute), true);

                // Only the first ImportAttribute on a property is used; properties without one are
                // not imported.
                if (importAttributes.Length > 0)
                {
                    ImportAttribute importAttribute = (ImportAttribute)importAttributes[0];

                    ImportChamps attribut = new ImportChamps
                        {
                            Index = importAttribute.Order,
                            PropertyInfo = pr,
                            ValeurParDefault = importAttribute.Default,
                            IsObligatoire = importAttribute.IsObligatoire,
                            MaxLength = importAttribute.MaxLength == 0 ? (int?)null : importAttribute.MaxLength
                        };

                    if (pr.PropertyType.IsEnum)
                    {
                        Array values = Enum.GetValues(pr.PropertyType);
                        // The range is the smallest and largest underlying value of the enum, shown
                        // when a value is refused; Enum.IsDefined decides which values are accepted.
                        int valeurMin = int.MaxValue;
                        int valeurMax = int.MinValue;
                        foreach (object valeur in values)
                        {
                            int valeurEntiere = System.Convert.ToInt32(valeur, CultureInfo.InvariantCulture);
                            valeurMin = Math.Min(valeurMin, valeurEntiere);
                            valeurMax = Math.Max(valeurMax, valeurEntiere);
                        }
                        attribut.AjouterPlage(valeurMin, valeurMax);
                    }

                    Champs.Add(attribut);
                }
            }
        }

        /// <summary>
        /// Décode une ligne du CSV
        /// </summary>
        /// <param name="grappe"></param>
        /// <param name="numLigneCourante"></param>
        /// <param name="champsCSV"></param>
        public override void DecoderLigne(ImportGroupeLignes grappe, int numLigneCourante, List<string> champsCSV)
        {
            /* Vérifions que nous calculons bien un element générique de premier niveau sinon dommage car il est inutile de compter les autres.
             * NombreleEntiteStockee sera transmit quelque soit le niveau hiérarchique de l'entité à insérer.
             * Or si l'entité parente est toujours la plus locale à cette instance (aucun CleParent renseigné) on obtient le bon compte.
             * Peu importe ce qui se passe derrière en fonction de la cible de l'import.
             */
            if (string.IsNullOrEmpty(CleParent))
            {
                NombreEntiteStockee++;
            }

            T objetDestination = DecoderLigneCSV(grappe, numLigneCourante, champsCSV);

            // Appel à la méthode déléguée qui va stocker l'objet décoder.
            StockerObjet(grappe, objetDestination);
        }

        /// <summary>
        /// Décoder la ligne du CSV.
        /// </summary>
        /// <param name="champsCSV"></param>
        /// <param name="numLigneCourante"></param>
        /// <param name="grappe"></param>
        private T DecoderLigneCSV(ImportGroupeLignes grappe, int numLigneCourante, List<string> champsCSV)
        {
            T localObjetDestination = new T();
            int numColCourante = 0;
            foreach (ImportChamps champsAttribut in Champs)
            {
                numColCourante++;
                string strChampCourant = string.Empty;
                // A column missing from the CSV line is reported only when it is mandatory with no
                // default; otherwise it is decoded as an empty string so the default or null
                // applies.
                if (champsAttribut.Index > champsCSV.Count - 1)
                {
                    /* Vérifions que cette colonne dans le fichier à bien été paramétrée comme Obligatoire dans EA ou
                     * bien si une valeur par défaut a été renseigné.
                     * 
                     * Ex. 999 à la place de 720<TAB>9<TAB>9<TAB>19012000<TAB>A.Aplao1
                     */
                    if (champsAttribut.IsObligatoire && string.IsNullOrWhiteSpace(champsAttribut.ValeurParDefault))
                    {
                        GestionErreur(new ConversionException(ApplicationResources.Instance.GetString("ComptaGenerale.Common.ImportService.ImportIndexChampsIncorrect", champsCSV.Count, champsAttribut.Index + 1)), grappe, numLigneCourante, numColCourante, champsAttribut.Anomalie, EnumDestinationErreur.Utilisateur);
                    }
                }
                else
                {
                    strChampCourant = champsCSV[champsAttribut.Index];
                }

                try
                {
                    object valeurDecodee = Convert(strChampCourant, champsAttribut, grappe, numLigneCourante, numColCourante);
                    // On any conversion error below, the property is left at its default from new
                    // T(), and decoding continues with the next field.
                    champsAttribut.PropertyInfo.SetValue(localObjetDestination, valeurDecodee, null);
                }
                /* Si le décodage est impossible, on tente tout de même de valoriser le type avec la valeur par défaut s'il y en a une. */
                catch (ConversionException ex)
                {
                    GestionErreur(ex, grappe, numLigneCourante, numColCourante, champsAttribut.Anomalie, EnumDestinationErreur.Utilisateur);
                }
                catch (InvalidOperationException ex)
                {
                    // InvalidOperationException and FormatException point at a configuration or
                    // type problem, so they are rethrown to the developer rather than reported to
                    // the user.
                    GestionErreur(ex, grappe, numLigneCourante, numColCourante, champsAttribut.Anomalie, EnumDestinationErreur.Developpeur);
                }
                catch (FormatException ex)
                {
                    GestionErreur(ex, grappe, numLigneCourante, numColCourante, champsAttribut.Anomalie, EnumDestinationErreur.Developpeur);
                }
            }

            return localObjetDestination;
        }

        /// <summary>
        /// Gérer l'affichage du message d'erreur.
        /// </summary>
        /// <param name="e"></param>
        /// <param name="grappe"></param>
        /// <param name="numLigneCourante"></param>
        /// <param name="numColCourante"></param>
        /// <param name="anomalie"></param>
        /// <param name="destination"></param>
        private void GestionErreur(Exception e, ImportGroupeLignes grappe, int numLigneCourante, int numColCourante, EnumAnomalie anomalie, EnumDestinationErreur destination)
        {
            // User errors are added to the group report and do not stop the import; only the
            // Erreur level marks the object as failed, Avertissement is just logged.
            switch (destination)
            {
                case EnumDestinationErreur.Utilisateur:
                    switch (anomalie)
                    {
                        case EnumAnomalie.Avertissement:
                            break;
                        case EnumAnomalie.Erreur:
                            grappe.IsObjetEnErreur = true;
                            break;
                        default:
                            throw new EnumException(anomalie);
                    }

                    // The column is shown 1-based here, so numColCourante + 1, while the developer
                    // message below uses numColCourante as is.
                    string lMessage = ApplicationResources.Instance.GetString("ComptaGenerale.Common.ImportService.ImportLigneErreur", numLigneCourante, numColCourante + 1, e.Message);
                    grappe.Rapport.Add(anomalie, lMessage);
                    break;

                case EnumDestinationErreur.Developpeur:
                    // Developer errors always abort decoding by throwing, with the CSV position
                    // appended to the message.
                    throw new FormatException(e.Message + Environment.NewLine + string.Format(CultureInfo.CurrentUICulture, "Emplacement dans fichier CSV : ligne {0}, champ {1}.", numLigneCourante, numColCourante));

                default:
                    throw new EnumException(anomalie);
            }
        }

        /// <summary>
        /// Méthode qui converti une chaine de caractère récupérer depuis le fichier CSV en objet monométrode destination.
        /// </summary>
        /// <param name="value">Chaine de caractère à reconvertir (venant du fichier CSV)</param>
        /// <param name="attribut">Caractéristique de conversion issu de l'attribut Importe {<see cref="ImportAttribute"/>} </param>
        /// <returns>Objet converti en monométrode</returns>
        private object Convert(string value, ImportChamps attribut, ImportGroupeLignes grappe, int numLigneCourante, int numColCourante)
        {
            if (value == null)
            {
                throw new ArgumentNullException(nameof(value));
            }

            Type propertyType = attribut.PropertyInfo.PropertyType;
            bool isUsingValueDefault = false;
            bool isNullable = propertyType.IsGenericType && propertyType.GetGenericTypeDefinition() == typeof(Nullable<>);

            Type targetType = isNullable ? Nullable.GetUnderlyingType(propertyType) : propertyType;

            // Cutting happens before the default test, so a value that becomes empty after
            // Decouper also picks up the default.
            value = attribut.Decouper(value);

            if (string.IsNullOrEmpty(value) && !string.IsNullOrEmpty(attribut.ValeurParDefault))
            {
                value = attribut.ValeurParDefault;
                isUsingValueDefault = true;
            }

            if (attribut.IsObligatoire && string.IsNullOrEmpty(value))
            {
                throw new ConversionException(ApplicationResources.Instance.GetString("ComptaGenerale.Common.ImportService.ImportValeurObligatoire"));
            }

            // An empty value with no default reaches here only for non-mandatory fields; it is
            // allowed only if the property can hold null.
            if (string.IsNullOrEmpty(value))
            {
                // Le type de la ValeurParDefaut est recherché dans le isNullable si c'est "null" ou bien la "targetType".
                bool isTargetTypeNullable = isNullable;

                // String est un type autorisant les null mais il n'est pas déclaré "Nullable".
                if (propertyType == typeof(string))
                {
                    // string is a reference type so null is valid, even though it is not
                    // Nullable<T>.
                    isTargetTypeNullable = true;
                }

                // Si aucun des 2, alors on tente de rentrer une valeur "null" dans un type non Nullable.
                // La conversion sera forcément impossible.
                if (!isTargetTypeNullable)
                {
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentUICulture, "La valeur à convertir est vide et n'est pas compatible avec le type de destination [{0}].\r\nIl s'agit soit d'une erreur de paramètrage dans EA (pas de valeur par défaut dans ImportAttribute), soit un mauvais choix sur de type sur la propriété [{1}] de l'entité [{2}].", propertyType, attribut.PropertyInfo.Name, attribut.PropertyInfo.ReflectedType.FullName));
                }
            }

            try
            {
                object converted = InternalConvert(targetType, value, isUsingValueDefault, attribut);

                return converted;
            }
            catch (ConversionException ex)
            {
                // On a conversion failure of the read value, the default is tried once and a
                // warning is reported; if the default also fails it is not caught here.
                if (!isUsingValueDefault && !string.IsNullOrEmpty(attribut.ValeurParDefault))
                {
                    // Valeur à convertir
                    value = attribut.ValeurParDefault;
                    isUsingValueDefault = true;
                    ConversionException wrappingException = new ConversionException(ApplicationResources.Instance.GetString("ComptaGenerale.Common.ImportService.ConversionImpossibleUtilisationValeurDefaut", ex.Message, value));
                    GestionErreur(wrappingException, grappe, numLigneCourante, numColCourante, EnumAnomalie.Avertissement, EnumDestinationErreur.Utilisateur);
                    return InternalConvert(targetType, value, isUsingValueDefault, attribut);
                }

                // Rethrowing with "throw ex" resets the stack trace of the original exception.
                throw ex;
            }
        }

        /// <summary>
        /// Permet de factoriser les exceptions FormatException et OverflowException dans InternalConvert()
        /// </summary>
        /// <param name="e"></param>
        /// <param name="value"></param>
        /// <param name="isUsingValueDefault"></param>
        private void CatchException(Exception e, string value, bool isUsingValueDefault)
        {
            // Only exact FormatException or OverflowException types are translated; derived types
            // and anything else are rethrown unchanged.
            if (e.GetType() == typeof(FormatException) || e.GetType() == typeof(OverflowException))
            {
                // A bad value from the file is a user error, but a bad default value is a
                // configuration error, hence the different exception type.
                if (!isUsingValueDefault)
                {
                    throw new ConversionException(ApplicationResources.Instance.GetString("ComptaGenerale.Common.ImportService.ConversionImpossible", value));
                }
                else
                {
                    throw new InvalidOperationException(e.Message);
                }
            }
            else
            {
                throw e;
            }
        }

        /// <summary>
        /// Méthode de convertion d'un type dans un autre
        /// </summary>
        /// <param name="targetType"></param>
        /// <param name="value"></param>
        /// <param name="isUsingValueDefault"></param>
        /// <returns></returns>
        private object InternalConvert(Type targetType, string value, bool isUsingValueDefault, ImportChamps attribut)
        {
            object objRetour = null;
            try
            {
                if (string.IsNullOrEmpty(value)) return null;

                if (targetType == typeof(bool))
                {
                    objRetour = BooleanHelper.Convert(value);
                }
                else if (targetType == typeof(int))
                {
                    // A null result from the helper becomes 0 instead of an error.
                    objRetour = Int32Helper.ConvertStringToInt32(value).GetValueOrDefault(); // Robustesse
                }
                else if (targetType == typeof(decimal))
                {
                    objRetour = DecimalHelper.ConvertStringToDecimal(CorrigeSeparateurDecimal(value)).GetValueOrDefault(); // Robustesse
                }
                else if (targetType == typeof(DateTime))
                {
                    // A date missing one leading digit is padded with "0", so for a day below 10
                    // written without its zero the length matches the expected format again.
                    if (value.Length == DateTimeHelper.DateCourte.Length - 1 || value.Length == DateTimeHelper.DateTimeCourt.Length - 1)
                    {
                        value = "0" + value;
                    }

                    // The format is chosen by length only; any other length is rejected with a
                    // user conversion error.
                    if (value.Length == DateTimeHelper.DateCourte.Length)
                    {
                        objRetour = DateTimeHelper.ConvertShortDateStringToDateTime(value).GetValueOrDefault(); // Robustesse
                    }
                    else if (value.Length == DateTimeHelper.DateTimeCourt.Length)
                    {
                        objRetour = DateTimeHelper.ConvertLongDateStringToDateTime(value).GetValueOrDefault(); // Robustesse
                    }
                    else
                    {
                        throw new ConversionException(ApplicationResources.Instance.GetString("ComptaGenerale.Common.ImportService.ImportValeurFormatDate", value, DateTimeHelper.DateTimeCourt, DateTimeHelper.DateCourte));
                    }
                }
                else if (targetType == typeof(string))
                {
                    if (string.IsNullOrEmpty(value))
                    {
                        objRetour = null;
                    }
                    else
                    {
                        objRetour = value;
                    }
                }
                else if (targetType.IsEnum)
                {
                    // The value must first parse as an integer inside the stored range; an enum
                    // name string fails this integer step.
                    if (targetType.IsEnum && !string.IsNullOrEmpty(value))
                    {
                        int? enumValue = (int?)InternalConvert(typeof(int), value, isUsingValueDefault, attribut);
                        if (!attribut.VerifierPlageValide(enumValue))
                        {
                            throw new ConversionException(ApplicationResources.Instance.GetString("ComptaGenerale.Common.ImportService.ImportValeurHorsPlage", value, attribut.MinValue, attribut.MaxValue));
                        }
                    }

                    // Parsing is case-insensitive and reached only after the integer range check
                    // above passed.
                    objRetour = Enum.Parse(targetType, value, true);
                }
                else
                {
                    /* Type indeterminé */
                    throw new InvalidOperationException(string.Format(CultureInfo.CurrentUICulture, "Le type de convertion [{0}] n'est pas géré. Il correspond à la propriété [{1}] de l'entité [{2}]", targetType, attribut.PropertyInfo.Name, attribut.PropertyInfo.ReflectedType.FullName));
                }
            }
            catch (ConversionException ex)
            {
                throw ex;
            }
            catch (FormatException ex)
            {
                CatchException(ex, value, isUsingValueDefault);
            }
            catch (OverflowException ex)
            {
                CatchException(ex, value, isUsingValueDefault);
            }

            return objRetour;
        }

        /// <summary>
        /// Corriger le séparateur décimal pour que ca soit compatible avec le paramétrage de .Net
        /// </summary>
        /// <param name="chaineDecimale"></param>
        /// <returns></returns>
        private string CorrigeSeparateurDecimal(string chaineDecimale)
        {
            // Every occurrence of the foreign separator is replaced, so a value with both
            // separators can end up with two decimal marks.
            return chaineDecimale.Replace(CaractereDecimalAConvertir, CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);
        }
        #endregion Méthodes

        /// <summary>
        /// Caractère décimal à convertir
        /// </summary>
        private string _caractereDecimalAConvertir = string.Empty;

        /// <summary>
        /// Constructeur de la classe <see cref="ImportTypeLigne{T}"/>.
        /// </summary>
        /// <param name="delegateStockerObjet">Instance de la méthode déléguée pour enregistrer la donnée décodée dans un UnitType.</param>
        public ImportTypeLigne(DelegateStockerObjet<ImportGroupeLignes, T> delegateStockerObjet)
        {
            NombreEntiteStockee = 0;
            // int.MaxValue means no batching by default: insertion is not triggered by count.
            NombreEntiteParLot = int.MaxValue;
            IsRepetable = false;

            StockerObjet = delegateStockerObjet;
            LigneSuivanteMemeNiveau = null;
            // Runs last, after the base constructor has created the Champs list it fills.
            RenseignerCollectionChamps();
        }
    }
}
