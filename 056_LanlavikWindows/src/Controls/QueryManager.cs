using System.Windows;
using System.Windows.Input;

namespace Lanlavik.Windows.Controls
{
    /// <summary>
    /// Recherche et filtre des grilles : la commande d'exécution d'une requête d'un contrôle de
    /// recherche, et les propriétés jointes qui disent comment une colonne y prend part (filtrée,
    /// rang, colonne par défaut, choix de l'utilisateur, présence dans la liste des filtres).
    /// </summary>
    public static class QueryManager
    {
        /// <summary>
        /// Exécution de la requête d'un contrôle de recherche ; le paramètre est le déclencheur (QueryTrigger).
        /// </summary>
        public static readonly RoutedUICommand ExecuteCommand = new RoutedUICommand("Execute", "Execute", typeof(QueryManager));

        /// <summary>Identifie la propriété jointe IsFilter : la colonne sert aux filtres.</summary>
        public static readonly DependencyProperty IsFilterProperty =
            DependencyProperty.RegisterAttached("IsFilter", typeof(bool), typeof(QueryManager), new FrameworkPropertyMetadata(false));

        /// <summary>Identifie la propriété jointe Index : rang de la colonne dans la recherche (négatif : hors recherche).</summary>
        public static readonly DependencyProperty IndexProperty =
            DependencyProperty.RegisterAttached("Index", typeof(int), typeof(QueryManager), new FrameworkPropertyMetadata(-1));

        /// <summary>Identifie la propriété jointe IsDefault : la colonne est recherchée par défaut.</summary>
        public static readonly DependencyProperty IsDefaultProperty =
            DependencyProperty.RegisterAttached("IsDefault", typeof(bool), typeof(QueryManager), new FrameworkPropertyMetadata(false));

        /// <summary>Identifie la propriété jointe CanUserChoose : l'utilisateur peut choisir la colonne.</summary>
        public static readonly DependencyProperty CanUserChooseProperty =
            DependencyProperty.RegisterAttached("CanUserChoose", typeof(bool), typeof(QueryManager), new FrameworkPropertyMetadata(true));

        /// <summary>Identifie la propriété jointe IsVisibleInFilterList : la colonne figure dans la liste des filtres.</summary>
        public static readonly DependencyProperty IsVisibleInFilterListProperty =
            DependencyProperty.RegisterAttached("IsVisibleInFilterList", typeof(bool), typeof(QueryManager), new FrameworkPropertyMetadata(true));

        /// <summary>Indique si la colonne sert aux filtres.</summary>
        public static bool GetIsFilter(DependencyObject obj) { return (bool)obj.GetValue(IsFilterProperty); }

        /// <summary>Définit si la colonne sert aux filtres.</summary>
        public static void SetIsFilter(DependencyObject obj, bool value) { obj.SetValue(IsFilterProperty, value); }

        /// <summary>Rang de la colonne dans la recherche.</summary>
        public static int GetIndex(DependencyObject obj) { return (int)obj.GetValue(IndexProperty); }

        /// <summary>Définit le rang de la colonne dans la recherche.</summary>
        public static void SetIndex(DependencyObject obj, int value) { obj.SetValue(IndexProperty, value); }

        /// <summary>Indique si la colonne est recherchée par défaut.</summary>
        public static bool GetIsDefault(DependencyObject obj) { return (bool)obj.GetValue(IsDefaultProperty); }

        /// <summary>Définit si la colonne est recherchée par défaut.</summary>
        public static void SetIsDefault(DependencyObject obj, bool value) { obj.SetValue(IsDefaultProperty, value); }

        /// <summary>Indique si l'utilisateur peut choisir la colonne.</summary>
        public static bool GetCanUserChoose(DependencyObject obj) { return (bool)obj.GetValue(CanUserChooseProperty); }

        /// <summary>Définit si l'utilisateur peut choisir la colonne.</summary>
        public static void SetCanUserChoose(DependencyObject obj, bool value) { obj.SetValue(CanUserChooseProperty, value); }

        /// <summary>Indique si la colonne figure dans la liste des filtres.</summary>
        public static bool GetIsVisibleInFilterList(DependencyObject obj) { return (bool)obj.GetValue(IsVisibleInFilterListProperty); }

        /// <summary>Définit si la colonne figure dans la liste des filtres.</summary>
        public static void SetIsVisibleInFilterList(DependencyObject obj, bool value) { obj.SetValue(IsVisibleInFilterListProperty, value); }
    }
}
