using System;
using System.Data.SqlTypes;
using System.Globalization;
using System.Windows.Controls;
using System.Windows.Data;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.ConsultationContrats
{
    /// <summary>
    /// Convertisseurs partagés des écrans de consultation des contrats.
    /// </summary>
    public static class ConsultationContratsGblShared
    {
        /// <summary>
        /// État d'un champ de données en verrouillage : vrai pour un état verrouillé (booléen vrai, ou état nommé
        /// « Locked » / « Verrouille »).
        /// </summary>
        public static readonly IValueConverter DataFieldsStateToBoolStateLockedConverter = new Convertisseur((value, targetType) =>
        {
            if (value == null || value == DBNull.Value)
                return false;
            if (value is bool)
                return value;
            string etat = value.ToString();
            return etat.IndexOf("Lock", StringComparison.OrdinalIgnoreCase) >= 0 || etat.IndexOf("Verrouill", StringComparison.OrdinalIgnoreCase) >= 0;
        }, null);

        /// <summary>
        /// Valeur d'un champ SQL pour l'affichage : une valeur SQL nulle ne donne rien, une autre donne sa valeur.
        /// </summary>
        public static readonly IValueConverter FieldSqlToStringConverter = new Convertisseur((value, targetType) =>
        {
            if (value == null || value == DBNull.Value)
                return null;
            var valeurSql = value as INullable;
            if (valeurSql != null)
            {
                if (valeurSql.IsNull)
                    return null;
                var propriete = value.GetType().GetProperty("Value");
                return propriete != null ? propriete.GetValue(value, null) : value;
            }
            return value;
        }, null);

        /// <summary>
        /// Une valeur nulle s'affiche vide ; un texte vide saisi redevient nul.
        /// </summary>
        public static readonly IValueConverter NullToEmptyConverter = new Convertisseur(
            (value, targetType) => value == null || value == DBNull.Value ? string.Empty : value,
            (value, targetType) => value is string && ((string)value).Length == 0 ? null : value);

        /// <summary>
        /// Vrai quand la valeur est renseignée.
        /// </summary>
        public static readonly IValueConverter ObjectNotNullConverter = new Convertisseur(
            (value, targetType) => value != null && value != DBNull.Value, null);

        /// <summary>
        /// Onglet courant (index ou <see cref="EnumIndexCourant"/>) en index d'onglet, et onglet choisi en onglet courant.
        /// </summary>
        public static readonly IValueConverter OngletIndexToTabItemConverter = new Convertisseur(
            (value, targetType) => value == null || value == DBNull.Value ? (object)null : System.Convert.ToInt32(value, CultureInfo.InvariantCulture),
            (value, targetType) =>
            {
                var onglet = value as TabItem;
                var onglets = onglet != null ? ItemsControl.ItemsControlFromItemContainer(onglet) : null;
                if (onglets == null)
                    return Binding.DoNothing;
                int index = onglets.ItemContainerGenerator.IndexFromContainer(onglet);
                Type type = Nullable.GetUnderlyingType(targetType) ?? targetType;
                return type.IsEnum ? Enum.ToObject(type, index) : index;
            });

        /// <summary>
        /// Vrai quand le texte est renseigné.
        /// </summary>
        public static readonly IValueConverter StringIsNotNullConverter = new Convertisseur(
            (value, targetType) => value is string ? ((string)value).Length > 0 : value != null && value != DBNull.Value, null);

        /// <summary>
        /// Convertisseur donné par ses fonctions de conversion (sans conversion retour : la source n'est pas modifiée).
        /// </summary>
        private sealed class Convertisseur : IValueConverter
        {
            private readonly Func<object, Type, object> _convertir;
            private readonly Func<object, Type, object> _convertirRetour;

            public Convertisseur(Func<object, Type, object> convertir, Func<object, Type, object> convertirRetour)
            {
                _convertir = convertir;
                _convertirRetour = convertirRetour;
            }

            public object Convert(object value, Type targetType, object parameter, CultureInfo culture)
            {
                return _convertir(value, targetType);
            }

            public object ConvertBack(object value, Type targetType, object parameter, CultureInfo culture)
            {
                return _convertirRetour != null ? _convertirRetour(value, targetType) : Binding.DoNothing;
            }
        }
    }
}
