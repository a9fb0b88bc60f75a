using Lanlavik.Executable;

namespace Lanlavik.Data.Transfer
{
	/// <summary>
	/// Traitement de transfert : tant que l'extracteur remplit le conteneur, le met à niveau, le contrôle et
	/// l'intègre, puis le vide pour la page suivante.
	/// </summary>
	public class DataTransferTreatment<TNotification> : NotifierLeafExecutableBase<TNotification>
		where TNotification : DataTransferNotificationBase
	{
		public DataTransferTreatment(IDataTransferContainer container, IDataTransferPaginatedExtractor extractor, IDataTransferIntegrator integrator)
			: this(container, extractor, null, null, integrator)
		{
		}

		public DataTransferTreatment(IDataTransferContainer container, IDataTransferPaginatedExtractor extractor, IDataTransferController controller, IDataTransferIntegrator integrator)
			: this(container, extractor, null, controller, integrator)
		{
		}

		public DataTransferTreatment(IDataTransferContainer container, IDataTransferPaginatedExtractor extractor, IDataTransferUpdater updater, IDataTransferIntegrator integrator)
			: this(container, extractor, updater, null, integrator)
		{
		}

		public DataTransferTreatment(IDataTransferContainer container, IDataTransferPaginatedExtractor extractor, IDataTransferUpdater updater, IDataTransferController controller, IDataTransferIntegrator integrator)
		{
			Container = container;
			Extractor = extractor;
			Updater = updater;
			Controller = controller;
			Integrator = integrator;
		}

		protected IDataTransferContainer Container { get; private set; }

		protected IDataTransferPaginatedExtractor Extractor { get; private set; }

		protected IDataTransferUpdater Updater { get; private set; }

		protected IDataTransferController Controller { get; private set; }

		protected IDataTransferIntegrator Integrator { get; private set; }

		/// <summary>
		/// Transfère les pages une à une ; un contrôle en échec est signalé et arrête le transfert, comme une
		/// demande d'annulation.
		/// </summary>
		public override void Execute()
		{
			BeforeExecute();

			while ((Notifiable == null || !Notifiable.IsCancellationRequested) && Extractor.Extract(Container))
			{
				if (Updater != null)
				{
					Updater.Update(Container);
				}

				if (Controller != null)
				{
					BusinessResult controlResult = Controller.Control(Container);
					if (controlResult != null && !controlResult.IsSuccess)
					{
						if (Notifiable != null)
						{
							Notifiable.OnError(controlResult);
						}
						break;
					}
				}

				Integrator.Integrate(Container);
				Container.ClearTables();
			}

			AfterExecute(Container);
		}

		/// <summary>
		/// Appelé avant la première page.
		/// </summary>
		protected virtual void BeforeExecute()
		{
		}

		/// <summary>
		/// Appelé après la dernière page.
		/// </summary>
		protected virtual void AfterExecute(IDataTransferContainer container)
		{
		}
	}
}
