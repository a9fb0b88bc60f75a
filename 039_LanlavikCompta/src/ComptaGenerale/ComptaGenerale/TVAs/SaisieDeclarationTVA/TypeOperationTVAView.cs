/*
 * Exposes a TypeOperationTVA entity as a view for VAT-declaration entry, built on EntityViewBase.
 * Each of the 13 fields is described twice: once as a static EntityValueProperty descriptor
 * created with the field's name as a string, and once as an instance property whose getter calls
 * GetValue<T> and whose setter calls SetValue with that descriptor. The descriptors are static and
 * readonly, so every view instance shares the same set, while the values themselves are read and
 * written through the base class. The properties add no logic of their own, so no default,
 * conversion or validation happens in this class. TypeOperationTVAViewInstance is the only
 * descriptor built without a name string.
 */
using System;
using Lanlavik.Windows.Data;
using Lanlavik.Windows;
using Lanlavik.Windows.Controls;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.TVAs.SaisieDeclarationTVA
{
    /// <summary>
    /// Vue de l'entité TypeOperationTVA
    /// </summary>
    public class TypeOperationTVAView : EntityViewBase<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA>
    {
        #region Public

        /// <summary>
        /// Instance représentant une propriété d'instance de la vue
        /// </summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView> TypeOperationTVAViewInstance = new Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView>();
        /// <summary>
        /// Code
        /// </summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, string> CodeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, string>("Code");

        /// <summary>
        /// Nature d'opération
        /// </summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, string> CodeNatureOperationTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, string>("CodeNatureOperationTVA");

        /// <summary>
        /// Code territoire TVA
        /// </summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, string> CodeTerritoireTVAProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, string>("CodeTerritoireTVA");

        /// <summary>
        /// Date de début de validité
        /// </summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, Nullable<DateTime>> DateDebutValiditeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, Nullable<DateTime>>("DateDebutValidite");

        /// <summary>
        /// Date de fin de validité
        /// </summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, Nullable<DateTime>> DateFinValiditeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, Nullable<DateTime>>("DateFinValidite");

        /// <summary>
        /// Est envoyé
        /// </summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, Nullable<bool>> EstEnvoyeProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, Nullable<bool>>("EstEnvoye");

        /// <summary>
        /// Est exclu de la déclaration
        /// </summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, Nullable<bool>> EstExcluDeclarationProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, Nullable<bool>>("EstExcluDeclaration");

        /// <summary>
        /// Est un TVA à 0
        /// </summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, Nullable<bool>> EstTVA0Property = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, Nullable<bool>>("EstTVA0");

        /// <summary>
        /// Est concernée par l'autoliquidation de TVA
        /// </summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, Nullable<bool>> EstTvaAutoLiquidationProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, Nullable<bool>>("EstTvaAutoLiquidation");

        /// <summary>
        /// Libellé
        /// </summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, string> LibelleProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, string>("Libelle");

        /// <summary>
        /// Nécessite un code d'autoliquidation
        /// </summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, Nullable<bool>> NecessiteCodeAutoLiquidationProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, Nullable<bool>>("NecessiteCodeAutoLiquidation");

        /// <summary>
        /// Numéro d'ordre de la nature d'opération
        /// </summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, Nullable<int>> NumeroOrdreNatureOperationProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, Nullable<int>>("NumeroOrdreNatureOperation");

        /// <summary>
        /// Numéro d'ordre du territoire
        /// </summary>
        public static readonly Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, Nullable<int>> NumeroOrdreTerritoireProperty = new Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Lanlavik.Compta.ComptaGenerale.Administrations.ParametragesStandards.TVAs.TypeOperationTVA, TypeOperationTVAView, Nullable<int>>("NumeroOrdreTerritoire");

        /// <summary>
        /// Code
        /// </summary>
        public string Code
        {
            // The getter and setter pair is keyed by CodeProperty, whose name string "Code" is
            // identical to this property's name, as it is for every other pair below.
            get
            {
                // The type argument given to GetValue is string, which is the third type argument
                // of CodeProperty.
                return GetValue<string>(CodeProperty);
            }
            set
            {
                // The new value goes to the base class unchanged, so a null or empty code is
                // passed on as it is.
                SetValue(CodeProperty, value);
            }
        }

        /// <summary>
        /// Nature d'opération
        /// </summary>
        public string CodeNatureOperationTVA
        {
            get
            {
                // This follows the same pattern as Code, read through the descriptor registered as
                // "CodeNatureOperationTVA".
                return GetValue<string>(CodeNatureOperationTVAProperty);
            }
            set
            {
                // The nature code is stored on its own, and NumeroOrdreNatureOperation is not
                // updated or checked when it changes.
                SetValue(CodeNatureOperationTVAProperty, value);
            }
        }

        /// <summary>
        /// Code territoire TVA
        /// </summary>
        public string CodeTerritoireTVA
        {
            get
            {
                // The territory code is read as a plain string, and this class does not check its
                // format.
                return GetValue<string>(CodeTerritoireTVAProperty);
            }
            set
            {
                // The territory code is set independently of NumeroOrdreTerritoire, and neither
                // setter touches the other value.
                SetValue(CodeTerritoireTVAProperty, value);
            }
        }

        /// <summary>
        /// Date de début de validité
        /// </summary>
        public Nullable<DateTime> DateDebutValidite
        {
            get
            {
                // The result is a nullable DateTime, and null means no start date is held. Callers
                // should test HasValue first, because reading Value on null throws
                // InvalidOperationException.
                return GetValue<Nullable<DateTime>>(DateDebutValiditeProperty);
            }
            set
            {
                // The start date is stored with no comparison against DateFinValidite, so nothing
                // in this class keeps the start before the end.
                SetValue(DateDebutValiditeProperty, value);
            }
        }

        /// <summary>
        /// Date de fin de validité
        /// </summary>
        public Nullable<DateTime> DateFinValidite
        {
            get
            {
                // Null is a legal result here, as it is for the start date. Code that compares the
                // two dates must decide for itself how a missing end is treated.
                return GetValue<Nullable<DateTime>>(DateFinValiditeProperty);
            }
            set
            {
                // The end date is passed straight to SetValue. For example, it may be set earlier
                // than DateDebutValidite without any error from this view.
                SetValue(DateFinValiditeProperty, value);
            }
        }

        /// <summary>
        /// Est envoyé
        /// </summary>
        public Nullable<bool> EstEnvoye
        {
            get
            {
                // The result has three states: true, false or null. A test such as EstEnvoye ==
                // true treats null like false, while EstEnvoye.Value throws on null.
                return GetValue<Nullable<bool>>(EstEnvoyeProperty);
            }
            set
            {
                // Null is accepted and stored just like true or false.
                SetValue(EstEnvoyeProperty, value);
            }
        }

        /// <summary>
        /// Est exclu de la déclaration
        /// </summary>
        public Nullable<bool> EstExcluDeclaration
        {
            get
            {
                // This is a nullable flag like EstEnvoye. Use GetValueOrDefault() or a comparison
                // with true when null should count as false.
                return GetValue<Nullable<bool>>(EstExcluDeclarationProperty);
            }
            set
            {
                // The exclusion flag is set without reference to any other flag of this view.
                SetValue(EstExcluDeclarationProperty, value);
            }
        }

        /// <summary>
        /// Est un TVA à 0
        /// </summary>
        public Nullable<bool> EstTVA0
        {
            get
            {
                // Null here is a separate state from false. For example, EstTVA0 != true holds for
                // both false and null.
                return GetValue<Nullable<bool>>(EstTVA0Property);
            }
            set
            {
                // The value is forwarded to the base class with no coupling to
                // EstTvaAutoLiquidation or EstExcluDeclaration.
                SetValue(EstTVA0Property, value);
            }
        }

        /// <summary>
        /// Est concernée par l'autoliquidation de TVA
        /// </summary>
        public Nullable<bool> EstTvaAutoLiquidation
        {
            get
            {
                // This is a nullable autoliquidation flag, read through the descriptor registered
                // as "EstTvaAutoLiquidation".
                return GetValue<Nullable<bool>>(EstTvaAutoLiquidationProperty);
            }
            set
            {
                // Setting this flag leaves NecessiteCodeAutoLiquidation unchanged, so this class
                // does not keep any rule linking the two.
                SetValue(EstTvaAutoLiquidationProperty, value);
            }
        }

        /// <summary>
        /// Libellé
        /// </summary>
        public string Libelle
        {
            get
            {
                // The label is returned as stored and may be null.
                return GetValue<string>(LibelleProperty);
            }
            set
            {
                // The label is passed to SetValue without trimming or a length check.
                SetValue(LibelleProperty, value);
            }
        }

        /// <summary>
        /// Nécessite un code d'autoliquidation
        /// </summary>
        public Nullable<bool> NecessiteCodeAutoLiquidation
        {
            get
            {
                // This is a nullable flag, so callers must handle null in addition to true and
                // false.
                return GetValue<Nullable<bool>>(NecessiteCodeAutoLiquidationProperty);
            }
            set
            {
                // The value is stored independently of EstTvaAutoLiquidation.
                SetValue(NecessiteCodeAutoLiquidationProperty, value);
            }
        }

        /// <summary>
        /// Numéro d'ordre de la nature d'opération
        /// </summary>
        public Nullable<int> NumeroOrdreNatureOperation
        {
            get
            {
                // The result is a nullable int. Under the default comparer, for example in
                // OrderBy, null sorts before any number, so the values 2, null and 1 come out as
                // null, 1, 2.
                return GetValue<Nullable<int>>(NumeroOrdreNatureOperationProperty);
            }
            set
            {
                // The order number is stored as given, and negative numbers, zero and null all
                // pass through unchecked.
                SetValue(NumeroOrdreNatureOperationProperty, value);
            }
        }

        /// <summary>
        /// Numéro d'ordre du territoire
        /// </summary>
        public Nullable<int> NumeroOrdreTerritoire
        {
            get
            {
                // This follows the same nullable-int ordering behaviour as
                // NumeroOrdreNatureOperation, keyed by NumeroOrdreTerritoireProperty.
                return GetValue<Nullable<int>>(NumeroOrdreTerritoireProperty);
            }
            set
            {
                // The territory order number is set without checking it against CodeTerritoireTVA.
                SetValue(NumeroOrdreTerritoireProperty, value);
            }
        }

        #endregion
    }
}
