using System.Collections.ObjectModel;

namespace Lanlavik.IO
{
    /// <summary>
    /// Base des gravures sur CD/DVD : la composition de la liste des éléments à graver (fichiers et
    /// dossiers) et le calcul de la place qu'ils occupent sur le support.
    /// </summary>
    public abstract class BurningBase : IBurningBase
    {
        private static BurningBase _current;

        /// <summary>
        /// Enregistre la gravure de base de l'application.
        /// </summary>
        public static void RegisterBurningBase(BurningBase burningBase)
        {
            Requires.NotNull(burningBase, "burningBase");
            _current = burningBase;
        }

        /// <summary>
        /// Ajoute le fichier <paramref name="fileName"/> aux éléments à graver.
        /// </summary>
        public abstract void AddFile(string fileName, Collection<object> listItems);

        /// <summary>
        /// Ajoute le dossier <paramref name="path"/> et son contenu aux éléments à graver.
        /// </summary>
        public abstract void AddFolder(string path, Collection<object> listItems);

        /// <summary>
        /// Taille en octets qu'occupent les éléments à graver.
        /// </summary>
        public abstract long GetTotalMediaSize(Collection<object> listItems);
    }
}
