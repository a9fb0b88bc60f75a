namespace Lanlavik.Data
{
    /// <summary>
    /// Objet dont on peut bloquer l'entrée en édition ; chaque blocage est levé par un déblocage.
    /// </summary>
    public interface IBeginEditController
    {
        void DisableBeginEdit();

        void EnableBeginEdit();
    }
}
