namespace Lanlavik.Windows.XAML
{
    // Espace de noms des écrans de paramètres de tâches (xmlns:vm) ; il ne porte aucun type.
}
