using System.Windows.Markup;

// Espaces de noms XAML déclarés par URI.
// "http://schemas.lanlavik.fr/tools/xaml/UI" : le préfixe i des formulaires que le transformateur Paml
// et les grilles dynamiques écrivent puis chargent à l'exécution (UIControl, contrôles, DataLink,
// CommandLink, actions, FunctionManager, PamlHelper).
// "http://Lanlavik.Windows.Controls/" : UIForm et les contrôles de la suite.
// Le compilateur XAML ne lit pas ces attributs pour les types de l'assemblage qu'il compile : les
// fichiers .xaml compilés ici les nomment par clr-namespace.
[assembly: XmlnsDefinition("http://schemas.lanlavik.fr/tools/xaml/UI", "Lanlavik.Windows")]
[assembly: XmlnsDefinition("http://schemas.lanlavik.fr/tools/xaml/UI", "Lanlavik.Windows.Controls")]
[assembly: XmlnsDefinition("http://schemas.lanlavik.fr/tools/xaml/UI", "Lanlavik.Windows.Data")]
[assembly: XmlnsDefinition("http://schemas.lanlavik.fr/tools/xaml/UI", "Lanlavik.Windows.Input")]
[assembly: XmlnsDefinition("http://schemas.lanlavik.fr/tools/xaml/UI", "Lanlavik.Windows.Rights")]
[assembly: XmlnsDefinition("http://schemas.lanlavik.fr/tools/xaml/UI", "Lanlavik.Windows.Transformer.Paml")]
[assembly: XmlnsDefinition("http://Lanlavik.Windows.Controls/", "Lanlavik.Windows.Controls")]
[assembly: XmlnsDefinition("http://Lanlavik.Windows.Controls/", "Lanlavik.Progiciel.Windows")]
