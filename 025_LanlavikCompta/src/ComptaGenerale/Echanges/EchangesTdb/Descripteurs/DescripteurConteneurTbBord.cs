using System.Collections.Generic;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb.Descripteurs
{
	/// <summary>
	/// Descripteur du conteneur de la table TbBord.
	/// </summary>
	public class DescripteurConteneurTbBord : DescripteurConteneurEchangeBasique
	{
		/// <summary>
		/// Nom du conteneur TbBord construit.
		/// </summary>
		/// <value>ConteneurTbBord.</value>
		public override string NomConteneur
		{
			get
			{
				return "ConteneurTbBord";
			}
		}

		/// <summary>
		/// Descripteur de la table master (TbBord dans ce cas).
		/// </summary>
		public DescriptionTableTbBord TableMaster { get; } = new DescripteurTableTbBord();

		/// <summary>
		/// Descripteurs des tables details (domaine, commentaire, condition et indicateur dans le cas présent).
		/// </summary>
		public List<DescriptionTableTbBord> TablesDetail { get; } = new List<DescriptionTableTbBord>() {							
			new DescripteurTableTbBordDomaine(),
			new DescripteurTableTbBordCommentaire(),
			new DescripteurTableTbBordCondition(),
			new DescripteurTableTbBordIndicateur()
		};

		/// <summary>
		/// Constructeur du descripteur de conteneur.
		/// </summary>
		public DescripteurConteneurTbBord()
		{
			// The master TbBord table is added first, then domain, comment, condition and
			// indicator in list order.
			this.AjouteTable(this.TableMaster);
			foreach(DescriptionTableTbBord table in this.TablesDetail)
			{
				this.AjouteTable(table);
			}
		}

		/// <summary>
		/// Donne la colonne <see cref="DescriptionTableTbBord.DonnerColonneDomaineId"/> pour la table "nomTable".
		/// </summary>
		/// <param name="nomTable">Nom de la table.</param>
		/// <returns>Colonne contenant l'indicateur de la colonne DomaineId pour la table passée en paramètre.</returns>
		public DataColumn DonnerColonneDomaineId(string nomTable)
		{
			// A missing table is traced and gives null rather than an exception.
			if (this.EstTablePresente(nomTable))
			{
				// A registered table that is not a DescriptionTableTbBord makes the as cast yield
				// null, which then throws here.
				return (this.DonnerTable(nomTable) as DescriptionTableTbBord).DonnerColonneDomaineId();
			}
			else
			{
				Diagnostics.Trace.WriteLine(ApplicationResources.Instance.GetString("Common.Echange.ExtractionIntegration.Basique.DebugMessage.ErreurTableNonPresenteDansConteneur", nomTable, this.NomConteneur));
				return null;
			}
		}

		/// <summary>
		/// Donne la colonne <see cref="DescriptionTableTbBord.DonnerColonneTbBordId"/> pour la table "nomTable".
		/// </summary>
		/// <param name="nomTable">Nom de la table.</param>
		/// <returns>Colonne contenant l'indicateur de la colonne TbBordId.</returns>
		public DataColumn DonnerColonneTbBordId(string nomTable)
		{
			if (this.EstTablePresente(nomTable))
			{
				return (this.DonnerTable(nomTable) as DescriptionTableTbBord).DonnerColonneTbBordId();
			}
			else
			{
				Diagnostics.Trace.WriteLine(ApplicationResources.Instance.GetString("Common.Echange.ExtractionIntegration.Basique.DebugMessage.ErreurTableNonPresenteDansConteneur", nomTable, this.NomConteneur));
				return null;
			}
		}

		/// <summary>
		/// Donne la colonne <see cref="DescriptionTableTbBord.DonnerNomChampPerimetreId"/> pour la table "nomTable".
		/// </summary>
		/// <param name="nomTable">Nom de la table.</param>
		/// <returns>Colonne contenant l'id du périmètre.</returns>
		public string DonnerNomChampPerimetreId(string nomTable)
		{
			if (this.EstTablePresente(nomTable))
			{
				// Gives the perimeter field name, or null with a trace if the table is not in the
				// container.
				return (this.DonnerTable(nomTable) as DescriptionTableTbBord).DonnerNomChampPerimetreId();
			}
			else
			{
				Diagnostics.Trace.WriteLine(ApplicationResources.Instance.GetString("Common.Echange.ExtractionIntegration.Basique.DebugMessage.ErreurTableNonPresenteDansConteneur", nomTable, this.NomConteneur));
				return null;
			}
		}

		/// <summary>
		/// Nom de la table "Entite" pour le conteneur.
		/// </summary>
		public static readonly string NomTableEntite = "EntiteTbBord";

		/// <summary>
		/// Nom des colonnes de la table "Entite".
		/// </summary>
		/// <returns>Nom des colonnes de la table "Entite".</returns>
		public static string[] NomColonnesTableEntite()
		{
			// Must stay aligned with TypeColonnesTableEntite, which gives one type per name.
			return new string[] { "Entite" };
		}

		/// <summary>
		/// Type des colonnes de la table "Entite".
		/// </summary>
		/// <returns>Tableau ordonné des types des colonnes de la table "Entite".</returns>
		public static System.Type[] TypeColonnesTableEntite()
		{
			return new System.Type[] { typeof(object) };
		}
	}
}
