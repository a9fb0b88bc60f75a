namespace Lanlavik.Compta.ComptaGenerale
{
	using Lanlavik.Compta.Common;
    using Lanlavik.Windows.Controls;
    using Lanlavik.Windows.Data;
    using Lanlavik.Windows.Data.Internal;
    using Lanlavik.Windows.Data.PropertyDescription;
    using System;

    using System.Text;

    /// <summary>
    /// Zmanagement de la normalisation de la mise en forme des valeurs numériques / quantités / montants
    /// </summary>
    public static class ComptaViewHelper
    {
        /// <summary>
        /// Format for positive amounts, rebuilt from the current file's rounding decimals on every
        /// read, so it follows a change of file.
        /// </summary>
        public static string FormatTextMontantPositif
        {
            get { return Montant.ObtenirFormatTextMontantPositif(); }
        }

        /// <summary>
        /// Same positive-amount format with no decimals at all, whatever the file's rounding
        /// setting.
        /// </summary>
        public static string FormatTextMontantEntierPositif
        {
            get { return Montant.ObtenirFormatTextMontantEntierPositif(); }
        }

        /// <summary>
        /// Cached on the first read, so later changes to the file's rounding decimals or to the
        /// resource strings are not picked up.
        /// </summary>
        private static string _formatTextSoldeCrediteur;

        public static string FormatTextSoldeCrediteur
        {
            get
            {
                // A null or blank cache means the format has not been built yet; a blank result
                // would be rebuilt on every read.
                if (string.IsNullOrWhiteSpace(_formatTextSoldeCrediteur))
                {
                    // Built from the resource strings for the credit and debit balance markers and
                    // the file's rounding decimals for amounts.
                    _formatTextSoldeCrediteur = Lanlavik.Compta.Common.FormatsHelper.ObtenirFormatTextSoldeCrediteur(ApplicationResources.Instance.GetString("Common.FormatsHelper.CaracteresSoldeCrediteur"), ApplicationResources.Instance.GetString("Common.FormatsHelper.CaracteresSoldeDebiteur"), (int)ContextDossierCourantHelper.Instance.NombreDecimalesArrondiMontant);
                }

                return _formatTextSoldeCrediteur;
            }
        }

        /// <summary>
        /// Restricts a property to values of zero or more and also stops the minus sign from being
        /// typed at all.
        /// </summary>
        private static void ParametrerNombrePositif<TEntity, TEntityView, TPropertyValue>(ValuePropertyDescriptor<TEntity, TEntityView, TPropertyValue> property)
            where TEntity : class
            where TEntityView : ViewBase<TEntity>
        {
            // A minimum already set by the caller is kept, so a stricter floor such as 1 is not
            // lowered back to 0.
            if (property.MinValue == null)
            {
                property.MinValue = 0;
            }

            // Forbidding the minus sign at input level keeps a negative value from being typed
            // even before the minimum is checked.
            property.FilterCharMode = FilterCharMode.Unauthorized;
            property.FilterChar = "-";
        }

        /// <summary>
        /// Amount settings that follow the rounding decimals of the current file.
        /// </summary>
        public static class Montant
        {
            /// <summary>
            /// Obtenir le format text correspondant à un montant positif avec le bon nombre de décimales
            /// </summary>
            internal static string ObtenirFormatTextMontantPositif()
            {
                // The decimals are read from the current file context on each call rather than
                // stored.
                return FormatsHelper.ObtenirFormatTextMontantPositif((int)ContextDossierCourantHelper.Instance.NombreDecimalesArrondiMontant);
            }

            internal static string ObtenirFormatTextMontantEntierPositif()
            {
                return FormatsHelper.ObtenirFormatTextMontantPositif(0);
            }

            /// <summary>
            /// PArametrer une description d'une propriété montant avec le nombre de decimales du contexte
            /// </summary>
            /// <typeparam name="TEntity">Le type d'entité encapsulée par la vue</typeparam>
            /// <typeparam name="TEntityView">Le type de vue</typeparam>
            /// <param name="property">La propriété à parameter</param>
            public static void ParametrerPropertyMontant<TEntity, TEntityView>(ValuePropertyDescriptor<TEntity, TEntityView, decimal> property)
                where TEntity : class
                where TEntityView : ViewBase<TEntity>
            {
                property.FixedInteger = true;
                property.FixedDecimal = true;
                // The integer-part pattern is extended with as many decimal places as the file
                // rounds amounts to.
                string formatText = FormatsHelper.AjouterDecimalesDansFormatText(FormatsHelper.FormatTextMontantPartieEntiere, (int)ContextDossierCourantHelper.Instance.NombreDecimalesArrondiMontant);
                property.FormatText = formatText;
                // Only a positive decimal count gives a fractional step; zero decimals, or a
                // negative setting, falls back to a step of 1.
                if (ContextDossierCourantHelper.Instance.NombreDecimalesArrondiMontant > 0)
                {
                    // The step is one unit of the last decimal shown, for example 2 decimals gives
                    // 1 / 10^2 = 0.01.
                    property.IncrementStep = 1d / System.Math.Pow(10, (int)ContextDossierCourantHelper.Instance.NombreDecimalesArrondiMontant);
                }
                else
                {
                    property.IncrementStep = 1;
                }
            }

            /// <summary>
            /// PArametrer une description d'une propriété montant avec le nombre de decimales du contexte
            /// </summary>
            /// <typeparam name="TEntity">Le type d'entité encapsulée par la vue</typeparam>
            /// <typeparam name="TEntityView">Le type de vue</typeparam>
            /// <param name="property">La propriété à parameter</param>
            public static void ParametrerPropertyMontant<TEntity, TEntityView>(ValuePropertyDescriptor<TEntity, TEntityView, decimal?> property)
                where TEntity : class
                where TEntityView : ViewBase<TEntity>
            {
                property.FixedInteger = true;
                property.FixedDecimal = true;
                // Same setup as the non-nullable overload; both must be changed together.
                string formatText = FormatsHelper.AjouterDecimalesDansFormatText(FormatsHelper.FormatTextMontantPartieEntiere, (int)ContextDossierCourantHelper.Instance.NombreDecimalesArrondiMontant);
                property.FormatText = formatText;
                if (ContextDossierCourantHelper.Instance.NombreDecimalesArrondiMontant > 0)
                {
                    property.IncrementStep = 1d / System.Math.Pow(10, (int)ContextDossierCourantHelper.Instance.NombreDecimalesArrondiMontant);
                }
                else
                {
                    property.IncrementStep = 1;
                }
            }


            /// <summary>
            /// PArametrer une description d'une propriété montant avec un nombre de decimales spécifiques
            /// </summary>
            /// <typeparam name="TEntity">Le type d'entité encapsulée par la vue</typeparam>
            /// <typeparam name="TEntityView">Le type de vue</typeparam>
            /// <param name="property">La propriété à parameter</param>
            /// <param name="nbDecimal">Nombre de decimales</param>
            public static void ParametrerPropertyMontant<TEntity, TEntityView>(ValuePropertyDescriptor<TEntity, TEntityView, decimal?> property, int nbDecimal)
                where TEntity : class
                where TEntityView : ViewBase<TEntity>
            {
                property.FixedInteger = true;
                property.FixedDecimal = true;
                // Uses the caller's decimal count instead of the file's rounding setting.
                string formatText = FormatsHelper.AjouterDecimalesDansFormatText(FormatsHelper.FormatTextMontantPartieEntiere, nbDecimal);
                property.FormatText = formatText;
                // Zero or negative nbDecimal gives a whole-unit step of 1; 3 gives 0.001.
                if (nbDecimal > 0)
                {
                    property.IncrementStep = 1d / System.Math.Pow(10, nbDecimal);
                }
                else
                {
                    property.IncrementStep = 1;
                }
            }

            /// <summary>
            /// PArametrer une description d'une propriété montant positif
            /// </summary>
            /// <typeparam name="TEntity">Le type d'entité encapsulée par la vue</typeparam>
            /// <typeparam name="TEntityView">Le type de vue</typeparam>
            /// <param name="property">La propriété à parameter</param>
            public static void ParametrerPropertyMontantPositif<TEntity, TEntityView>(ValuePropertyDescriptor<TEntity, TEntityView, decimal> property)
                where TEntity : class
                where TEntityView : ViewBase<TEntity>
            {
                // The amount format must be applied first; the positive rules only add a minimum
                // and a forbidden minus sign on top of it.
                ParametrerPropertyMontant(property);
                ParametrerNombrePositif(property);
            }

            /// <summary>
            /// PArametrer une description d'une propriété montant positif
            /// </summary>
            /// <typeparam name="TEntity">Le type d'entité encapsulée par la vue</typeparam>
            /// <typeparam name="TEntityView">Le type de vue</typeparam>
            /// <param name="property">La propriété à parameter</param>
            public static void ParametrerPropertyMontantPositif<TEntity, TEntityView>(ValuePropertyDescriptor<TEntity, TEntityView, decimal?> property)
                where TEntity : class
                where TEntityView : ViewBase<TEntity>
            {
                // Same order as the non-nullable overload.
                ParametrerPropertyMontant(property);
                ParametrerNombrePositif(property);
            }
        }

        /// <summary>
        /// Normalisation de la mise en forme des valeurs numériques / quantités / montants
        /// </summary>
        public static class Numerique
        {
            /// <summary>
            /// At most three integer digits, with no thousands separator, for rates.
            /// </summary>
            private const string FormatTextTauxPartieEntiere = "##0";
            /// <summary>
            /// Integer pattern with thousands grouping, for example 1234567 shows as "1,234,567"
            /// with the invariant separator.
            /// </summary>
            private const string FormatTextEntier = "#,###,###,##0";

            /// <summary>
            /// PArametrer une description d'une propriété entière
            /// </summary>
            /// <typeparam name="TEntity">Le type d'entité encapsulée par la vue</typeparam>
            /// <typeparam name="TEntityView">Le type de vue</typeparam>
            /// <param name="property">La propriété à parameter</param>
            public static void ParametrerPropertyEntier<TEntity, TEntityView>(ValuePropertyDescriptor<TEntity, TEntityView, int> property)
                where TEntity : class
                where TEntityView : ViewBase<TEntity>
            {
                // No decimal part is set up here, since the value is a whole number.
                property.FixedInteger = true;
                property.FormatText = FormatTextEntier;
                // Spin or arrow changes move by whole units.
                property.IncrementStep = 1;
            }


            /// <summary>
            /// PArametrer une description d'une propriété entière
            /// </summary>
            /// <typeparam name="TEntity">Le type d'entité encapsulée par la vue</typeparam>
            /// <typeparam name="TEntityView">Le type de vue</typeparam>
            /// <param name="property">La propriété à parameter</param>
            public static void ParametrerPropertyEntier<TEntity, TEntityView>(ValuePropertyDescriptor<TEntity, TEntityView, int?> property)
                where TEntity : class
                where TEntityView : ViewBase<TEntity>
            {
                property.FixedInteger = true;
                property.FormatText = FormatTextEntier;
                property.IncrementStep = 1;
            }

            /// <summary>
            /// PArametrer une description d'une propriété entière positive
            /// </summary>
            /// <typeparam name="TEntity">Le type d'entité encapsulée par la vue</typeparam>
            /// <typeparam name="TEntityView">Le type de vue</typeparam>
            /// <param name="property">La propriété à parameter</param>
            public static void ParametrerPropertyEntierPositif<TEntity, TEntityView>(ValuePropertyDescriptor<TEntity, TEntityView, int> property)
                where TEntity : class
                where TEntityView : ViewBase<TEntity>
            {
                // Integer format first, then the minimum of 0 and the forbidden minus sign.
                ParametrerPropertyEntier(property);
               ParametrerNombrePositif(property);
            }

            /// <summary>
            /// PArametrer une description d'une propriété entière positive
            /// </summary>
            /// <typeparam name="TEntity">Le type d'entité encapsulée par la vue</typeparam>
            /// <typeparam name="TEntityView">Le type de vue</typeparam>
            /// <param name="property">La propriété à parameter</param>
            public static void ParametrerPropertyEntierPositif<TEntity, TEntityView>(ValuePropertyDescriptor<TEntity, TEntityView, int?> property)
                where TEntity : class
                where TEntityView : ViewBase<TEntity>
            {
                // Same order as the non-nullable overload.
                ParametrerPropertyEntier(property);
               ParametrerNombrePositif(property);
            }

            /// <summary>
            /// PArametrer une description d'une propriété décimale
            /// </summary>
            /// <typeparam name="TEntity">Le type d'entité encapsulée par la vue</typeparam>
            /// <typeparam name="TEntityView">Le type de vue</typeparam>
            /// <param name="property">La propriété à parameter</param>
            public static void ParametrerPropertyDecimal<TEntity, TEntityView>(ValuePropertyDescriptor<TEntity, TEntityView, decimal> property)
                where TEntity : class
                where TEntityView : ViewBase<TEntity>
            {
                // Only the fixed integer and decimal modes are set; no format text or step, so the
                // descriptor keeps its own for those.
                property.FixedInteger = true;
                property.FixedDecimal = true;
            }

            /// <summary>
            /// PArametrer une description d'une propriété décimale
            /// </summary>
            /// <typeparam name="TEntity">Le type d'entité encapsulée par la vue</typeparam>
            /// <typeparam name="TEntityView">Le type de vue</typeparam>
            /// <param name="property">La propriété à parameter</param>
            public static void ParametrerPropertyDecimal<TEntity, TEntityView>(ValuePropertyDescriptor<TEntity, TEntityView, decimal?> property)
                where TEntity : class
                where TEntityView : ViewBase<TEntity>
            {
                property.FixedInteger = true;
                property.FixedDecimal = true;
            }

            /// <summary>
            /// PArametrer une description d'une propriété décimale positive
            /// </summary>
            /// <typeparam name="TEntity">Le type d'entité encapsulée par la vue</typeparam>
            /// <typeparam name="TEntityView">Le type de vue</typeparam>
            /// <param name="property">La propriété à parameter</param>
            public static void ParametrerPropertyDecimalPositif<TEntity, TEntityView>(ValuePropertyDescriptor<TEntity, TEntityView, decimal> property)
                where TEntity : class
                where TEntityView : ViewBase<TEntity>
            {
                // Decimal setup first, then the positive-only rules.
                ParametrerPropertyDecimal(property);
               ParametrerNombrePositif(property);
            }

            /// <summary>
            /// PArametrer une description d'une propriété décimale positive
            /// </summary>
            /// <typeparam name="TEntity">Le type d'entité encapsulée par la vue</typeparam>
            /// <typeparam name="TEntityView">Le type de vue</typeparam>
            /// <param name="property">La propriété à parameter</param>
            public static void ParametrerPropertyDecimalPositif<TEntity, TEntityView>(ValuePropertyDescriptor<TEntity, TEntityView, decimal?> property)
                where TEntity : class
                where TEntityView : ViewBase<TEntity>
            {
                // Same order as the non-nullable overload.
                ParametrerPropertyDecimal(property);
                ParametrerNombrePositif(property);
            }

            /// <summary>
            /// Parametrer une description d'une propriété taux avec un nombre de decimales spécifiques
            /// </summary>
            /// <typeparam name="TEntity">Le type d'entité encapsulée par la vue</typeparam>
            /// <typeparam name="TEntityView">Le type de vue</typeparam>
            /// <param name="property">La propriété à parameter</param>
            /// <param name="nbDecimales">Nombre de decimales</param>
            public static void ParametrerPropertyTaux<TEntity, TEntityView>(ValuePropertyDescriptor<TEntity, TEntityView, decimal> property, int nbDecimales)
                where TEntity : class
                where TEntityView : ViewBase<TEntity>
            {
                property.FixedInteger = true;
                property.FixedDecimal = true;
                // Rate pattern "##0" extended with nbDecimales places, for example 2 places gives
                // a value such as 12.50.
                string formatText = FormatsHelper.AjouterDecimalesDansFormatText(FormatTextTauxPartieEntiere, nbDecimales);
                property.FormatText = formatText;
            }

            /// <summary>
            /// Parametrer une description d'une propriété taux avec un nombre de decimales spécifiques
            /// </summary>
            /// <typeparam name="TEntity">Le type d'entité encapsulée par la vue</typeparam>
            /// <typeparam name="TEntityView">Le type de vue</typeparam>
            /// <param name="property">La propriété à parameter</param>
            /// <param name="nbDecimales">Nombre de decimales</param>
            public static void ParametrerPropertyTaux<TEntity, TEntityView>(ValuePropertyDescriptor<TEntity, TEntityView, decimal?> property, int nbDecimales)
                where TEntity : class
                where TEntityView : ViewBase<TEntity>
            {
                // Same setup as the non-nullable rate overload; no increment step is set for
                // rates.
                property.FixedInteger = true;
                property.FixedDecimal = true;
                string formatText = FormatsHelper.AjouterDecimalesDansFormatText(FormatTextTauxPartieEntiere, nbDecimales);
                property.FormatText = formatText;
            }


            /// <summary>
            /// Parametrer une description d'une propriété taux positif avec un nombre de decimales spécifiques
            /// </summary>
            /// <typeparam name="TEntity">Le type d'entité encapsulée par la vue</typeparam>
            /// <typeparam name="TEntityView">Le type de vue</typeparam>
            /// <param name="property">La propriété à parameter</param>
            /// <param name="nbDecimales">Nombre de decimales</param>
            public static void ParametrerPropertyTauxPositif<TEntity, TEntityView>(ValuePropertyDescriptor<TEntity, TEntityView, decimal?> property, int nbDecimales)
                where TEntity : class
                where TEntityView : ViewBase<TEntity>
            {
                // Rate format first, then the minimum of 0 and the forbidden minus sign.
                ParametrerPropertyTaux(property, nbDecimales);
                ParametrerNombrePositif(property);
            }

            /// <summary>
            /// Parametrer une description d'une propriété quantité avec le nombre de decimales par défaut
            /// </summary>
            /// <typeparam name="TEntity">Le type d'entité encapsulée par la vue</typeparam>
            /// <typeparam name="TEntityView">Le type de vue</typeparam>
            /// <param name="property">La propriété à parameter</param>
            public static void ParametrerPropertyQuantite<TEntity, TEntityView>(ValuePropertyDescriptor<TEntity, TEntityView, decimal?> property)
                where TEntity : class
                where TEntityView : ViewBase<TEntity>
            {
                // Quantities use a fixed shared format, not the file's amount decimals.
                property.FixedInteger = true;
                property.FixedDecimal = true;
                property.FormatText = FormatsHelper.FormatTextQuantite;
            }

            /// <summary>
            /// Parametrer une description d'une propriété pourcentage
            /// </summary>
            /// <typeparam name="TEntity">Le type d'entité encapsulée par la vue</typeparam>
            /// <typeparam name="TEntityView">Le type de vue</typeparam>
            /// <param name="property">La propriété à parameter</param>
            public static void ParametrerPropertyPourcentage<TEntity, TEntityView>(ValuePropertyDescriptor<TEntity, TEntityView, decimal?> property)
                where TEntity : class
                where TEntityView : ViewBase<TEntity>
            {
                // Percentages use a fixed shared format, not a caller-chosen decimal count.
                property.FixedInteger = true;
                property.FixedDecimal = true;
                property.FormatText = FormatsHelper.FormatTextPourcentage;
            }

            /// <summary>
            /// Parametrer une description d'une propriété prix unitaire avec un nombre de decimales spécifiques
            /// </summary>
            /// <typeparam name="TEntity">Le type d'entité encapsulée par la vue</typeparam>
            /// <typeparam name="TEntityView">Le type de vue</typeparam>
            /// <param name="property">La propriété à parameter</param>
            /// <param name="nbDecimales">Nombre de decimales</param>
            public static void ParametrerPropertyPrixUnitaire<TEntity, TEntityView>(ValuePropertyDescriptor<TEntity, TEntityView, decimal> property, int nbDecimales)
                where TEntity : class
                where TEntityView : ViewBase<TEntity>
            {
                property.FixedInteger = true;
                property.FixedDecimal = true;
                // Unit prices take their decimal count from the caller, independent of the file's
                // amount rounding.
                string formatText = FormatsHelper.AjouterDecimalesDansFormatText(FormatsHelper.FormatTextPrixUnitairePartieEntiere, nbDecimales);
                property.FormatText = formatText;
            }

            /// <summary>
            /// Parametrer une description d'une propriété prix unitaire avec un nombre de decimales spécifiques
            /// </summary>
            /// <typeparam name="TEntity">Le type d'entité encapsulée par la vue</typeparam>
            /// <typeparam name="TEntityView">Le type de vue</typeparam>
            /// <param name="property">La propriété à parameter</param>
            /// <param name="nbDecimales">Nombre de decimales</param>
            public static void ParametrerPropertyPrixUnitaire<TEntity, TEntityView>(ValuePropertyDescriptor<TEntity, TEntityView, decimal?> property, int nbDecimales)
                where TEntity : class
                where TEntityView : ViewBase<TEntity>
            {
                // Same setup as the non-nullable unit price overload.
                property.FixedInteger = true;
                property.FixedDecimal = true;
                string formatText = FormatsHelper.AjouterDecimalesDansFormatText(FormatsHelper.FormatTextPrixUnitairePartieEntiere, nbDecimales);
                property.FormatText = formatText;
            }
        }
    }

    /// <summary>
    /// Extensions pour la gestion des valeurs numériques / quantités / montants
    /// </summary>
    public static class ComptaViewHelperDecimalExtensions
    {
        /// <summary>
        /// Extension pour formatter un montant selon les décimales paramétrées dans le contexte de l'application
        /// </summary>
        public static string ToStringMontantFormate(this decimal valeur)
        {
            // Obtention du format en utilisant nombre de décimales
            string formatText = ComptaViewHelper.Montant.ObtenirFormatTextMontantPositif();

            // Formatage et retour du résultat avec la culture courante
            return valeur.ToString(formatText, System.Globalization.CultureInfo.CurrentCulture);
        }

        /// <summary>
        /// Extension pour formatter un montant nullable selon les décimales paramétrées dans le contexte de l'application
        /// </summary>
        public static string ToStringMontantFormate(this decimal? valeur)
        {
            // A null amount gives the plain text "0", without the decimals the formatted path
            // would add.
            return valeur == null ? "0" : valeur.Value.ToStringMontantFormate();
        }
    }
}
