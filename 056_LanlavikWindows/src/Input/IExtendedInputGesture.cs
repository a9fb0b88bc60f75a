namespace Lanlavik.Windows.Input
{
    /// <summary>
    /// Raccourci (clavier...) associé à une commande étendue ou à une commande de vue.
    /// <para>Les raccourcis qui sont aussi des <see cref="System.Windows.Input.InputGesture"/> sont repris dans
    /// <see cref="ExtendedCommand.InputGestures"/>.</para>
    /// </summary>
    public interface IExtendedInputGesture
    {
    }
}
