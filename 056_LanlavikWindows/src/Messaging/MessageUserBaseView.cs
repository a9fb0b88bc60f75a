/*
 * Generic entity view over any MessageUserBase type, adding no members.
 */
using Lanlavik.Data.Messaging;
using Lanlavik.Windows.Data;

namespace Lanlavik.Windows.Messaging
{
    internal class MessageUserBaseView<T> : EntityViewBase<T> where T : MessageUserBase
    {
    }
}
