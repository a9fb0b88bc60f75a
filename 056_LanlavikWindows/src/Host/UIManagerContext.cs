/*
 * Holds an arbitrary parameter together with a presenter; the constructor sets both, and both stay
 * publicly settable afterward.
 */
namespace Lanlavik.Windows.Host
{
    public class UIManagerContext
    {
        public object Parameter { get; set; }

        public UIPresenterBase Presenter { get; set; }

        public UIManagerContext(object parameter, UIPresenterBase presenter)
        {
            Parameter = parameter;
            Presenter = presenter;
        }
    }
}
