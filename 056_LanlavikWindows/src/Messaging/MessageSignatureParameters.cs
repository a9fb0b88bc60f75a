/*
 * Carries a single settable IObjectProvider named Context.
 */
using Lanlavik.ComponentModel;

namespace Lanlavik.Windows.Messaging
{
    internal class MessageSignatureParameters
    {
        public IObjectProvider Context { get; set; }
    }
}
