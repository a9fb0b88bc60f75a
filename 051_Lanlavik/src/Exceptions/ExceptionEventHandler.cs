/*
 * Event handler signature carrying the sender and an ExceptionEventArgs.
 */
namespace Lanlavik.Exceptions
{
    public delegate void ExceptionEventHandler(object sender, ExceptionEventArgs e);
}
