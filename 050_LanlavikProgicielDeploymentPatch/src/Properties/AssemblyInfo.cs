using System.Runtime.CompilerServices;

// Le point d'entrée de l'installeur de correctifs (Installer/Program.cs) est compilé dans son
// propre exécutable et appelle les classes internes de l'installeur.
[assembly: InternalsVisibleTo("Lanlavik.Installer")]
[assembly: InternalsVisibleTo("Lanlavik.Tests")]
