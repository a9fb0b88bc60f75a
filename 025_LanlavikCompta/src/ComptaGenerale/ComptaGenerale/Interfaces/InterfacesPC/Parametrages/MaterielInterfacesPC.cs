using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Interfaces.InterfacesPC.Parametrages
{
	/// <summary>
	/// Matériel de transfert de données pour les interfaces avec le Plan Comptable Étalon.
	/// Le formalisme est le suivant:
	/// <code>
	/// IDataTransferContainer : matériel qui permet de transférer les données, ex: lot
	/// IDataTransferPaginatedExtractor : Extracteur paginé de données
	/// IDataTransferController : Contrôleur de données à extraire (exemple contrôle d'espace disque)
	/// IDataTransferIntegrator : Exporteur de données
	/// </code>
	/// </summary>
	public class MaterielInterfacesPC : DataTransferTreatment<NotificationEchange>
	{
		/// <summary>
		/// Indique le traitement en cours à afficher dans la notification d'exécution.
		/// </summary>
		public string TraitementEnCours { get; set; }

		/// <summary>
		/// Indique la définition d'export.
		/// </summary>
		public DefinitionInterfacesPC Definition { get; private set; }

		/// <summary>
		/// Constructeur interne pour les transferts bidirectionnels.
		/// </summary>
		/// <param name="conteneur">Conteneur de données.</param>
		/// <param name="extracteur">Extracteur de données.</param>
		/// <param name="integrateur">Intégrateur de données.</param>
		public MaterielInterfacesPC(IDataTransferContainer conteneur, IDataTransferPaginatedExtractor extracteur, IDataTransferIntegrator integrateur)
			: base(conteneur, extracteur, integrateur)
		{
		}

		/// <summary>
		/// Constructeur interne pour les transferts bidirectionnels avec contrôleur de transfert.
		/// </summary>
		/// <param name="conteneur">Conteneur de données.</param>
		/// <param name="extracteur">Extracteur de données.</param>
		/// <param name="controleur">Contrôleur d'extraction.</param>
		/// <param name="integrateur">Intégrateur de données.</param>
		public MaterielInterfacesPC(IDataTransferContainer conteneur, IDataTransferPaginatedExtractor extracteur, IDataTransferController controleur, IDataTransferIntegrator integrateur)
			: base(conteneur, extracteur, controleur, integrateur)
		{
		}

		/// <summary>
		/// Constructeur interne pour les transferts bidirectionnels avec un mécanisme de mise à niveau de l'extraction des données.
		/// </summary>
		/// <param name="conteneur">Conteneur de données.</param>
		/// <param name="extracteur">Extracteur de données.</param>
		/// <param name="miseANiveau">Matériel permettant de contrôler la mise à niveau de l'extraction des données.</param>
		/// <param name="integrateur">Intégrateur de données.</param>
		public MaterielInterfacesPC(IDataTransferContainer conteneur, IDataTransferPaginatedExtractor extracteur, IDataTransferUpdater miseANiveau, IDataTransferIntegrator integrateur)
			: base(conteneur, extracteur, miseANiveau, integrateur)
		{
		}

		/// <summary>
		/// Constructeur interne pour les transferts bidirectionnels avec un contrôleur de transfert et un mécanisme de mise à niveau de l'extraction des données.
		/// </summary>
		/// <param name="conteneur">Conteneur de données, exemple de lot.</param>
		/// <param name="extracteur">Extracteur de données paginé.</param>
		/// <param name="miseANiveau">Matériel permettant de contrôler la mise à niveau de l'extraction des données.</param>
		/// <param name="controleur">Matériel contrôle l'intégrité du transfert des données.</param>
		/// <param name="integrateur">Intégrateur de données mise à niveau.</param>
		public MaterielInterfacesPC(IDataTransferContainer conteneur, IDataTransferPaginatedExtractor extracteur, IDataTransferUpdater miseANiveau, IDataTransferController controleur, IDataTransferIntegrator integrateur)
			: base(conteneur, extracteur, miseANiveau, controleur, integrateur)
		{
		}

		/// <summary>
		/// Constructeur interne pour les transferts bidirectionnels avec un contrôleur de transfert et un mécanisme de mise à niveau de l'extraction des données.
		/// </summary>
		/// <param name="conteneur">Conteneur de données, exemple de lot.</param>
		/// <param name="extracteur">Extracteur de données paginé.</param>
		/// <param name="miseANiveau">Matériel permettant de contrôler la mise à niveau de l'extraction des données.</param>
		/// <param name="controleur">Matériel contrôle l'intégrité du transfert des données.</param>
		/// <param name="integrateur">Intégrateur de données mise à niveau.</param>
		/// <param name="definition">Définition de l'excuteur d'export.</param>
		public MaterielInterfacesPC(IDataTransferContainer conteneur, IDataTransferPaginatedExtractor extracteur, IDataTransferUpdater miseANiveau, IDataTransferController controleur, IDataTransferIntegrator integrateur, DefinitionInterfacesPC definition)
			: base(conteneur, extracteur, miseANiveau, controleur, integrateur)
		{
			// Only this overload sets Definition; the other constructors leave it null, so code
			// that reads it needs an instance built here.
			Definition = definition;
		}

		///<inheritdoc/>
		public override void Execute()
		{
			// The progress message goes out before base.Execute runs, so observers see which step
			// is running before its work starts. A null or empty TraitementEnCours sends no
			// notification at all.
			if (!StringHelper.IsNullOrEmpty(TraitementEnCours))
			{
				Notifiable.OnNext(new NotificationEchange { Message = TraitementEnCours });
			}

			// The base transfer always runs, whether or not a notification was sent.
			base.Execute();
		}
	}
}
