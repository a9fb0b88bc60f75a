using Lanlavik.Data.Messaging;
using Lanlavik.Windows.Data;

namespace Lanlavik.Windows.Messaging
{
	/// <summary>
	/// UserView associé à un ReceiverCollection persisté
	/// </summary>
	internal class ReceiverCollectionView : EntityViewBase<ReceiverCollection>
	{
	}

	/// <summary>
	/// UserView associé à un Receiver persisté
	/// </summary>
	internal class ReceiverView : MessageUserBaseView<Receiver>
	{
	}
}
