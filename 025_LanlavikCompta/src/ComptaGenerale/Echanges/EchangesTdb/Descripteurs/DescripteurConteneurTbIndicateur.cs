using System.Collections.Generic;
using Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique;
using System.Data;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesTdb.Descripteurs
{
	/// <summary>
	/// Descripteur du conteneur de la table tbIndicateur.
	/// </summary>
	public class DescripteurConteneurTbIndicateur : DescripteurConteneurEchangeBasique
	{
		/// <summary>
		/// Nom du conteneur TbIndicateur construit.
		/// </summary>
		/// <value>ConteneurTbIndicateur.</value>
		public override string NomConteneur
		{
			get
			{
				return "ConteneurTbIndicateur";
			}
		}

		/// <summary>
		/// Descripteur de la table master (TbIndicateur dans ce cas).
		/// </summary>
		public DescriptionTableTbIndicateur TableMaster { get; } = new DescripteurTableTbIndicateur();

		/// <summary>
		/// Descripteurs des tables details (commentaire, lignes de calcul, lignes comptables et types de journaux exclus).
		/// </summary>
		public List<DescriptionTableTbIndicateur> TablesDetail { get; } = new List<DescriptionTableTbIndicateur>() {
			new DescripteurTableTbIndicateurCommentaire(),
			new DescripteurTableTbIndicateurLigneCalculConstante(),
			new DescripteurTableTbIndicateurLigneCalculIndicateur(),
			new DescripteurTableTbIndicateurLigneCptable(),
			new DescripteurTableTbIndicateurTypeJnlExclu()
		};

		/// <summary>
		/// Constructeur du descripteur de conteneur.
		/// </summary>
		public DescripteurConteneurTbIndicateur()
		{
			// The master table is added before the detail tables, so the container holds it first
			// and the details follow in TablesDetail order.
			this.AjouteTable(this.TableMaster);
			foreach (DescriptionTableTbIndicateur table in this.TablesDetail)
			{
				this.AjouteTable(table);
			}
		}

		/// <summary>
		/// Donne la colonne <see cref="DescriptionTableTbIndicateur.DonnerColonneDomaineId"/> pour la table "nomTable".
		/// </summary>
		/// <param name="nomTable">Nom de la table.</param>
		/// <returns>Colonne contenant l'indicateur de la colonne DomaineId pour la table passée en paramètre.</returns>
		public DataColumn DonnerColonneDomaineId(string nomTable)
		{
			// An unknown table name only writes a trace line and returns null, so callers have to
			// check for null.
			if (this.EstTablePresente(nomTable))
			{
				// The cast with as yields null if the table is not a DescriptionTableTbIndicateur,
				// and the call then throws NullReferenceException.
				return (this.DonnerTable(nomTable) as DescriptionTableTbIndicateur).DonnerColonneDomaineId();
			}
			else
			{
				Diagnostics.Trace.WriteLine(ApplicationResources.Instance.GetString("Common.Echange.ExtractionIntegration.Basique.DebugMessage.ErreurTableNonPresenteDansConteneur", nomTable, this.NomConteneur));
				return null;
			}
		}

		/// <summary>
		/// Donne la colonne <see cref="DescriptionTableTbIndicateur.DonnerColonneTbIndicateurId"/> pour la table "nomTable".
		/// </summary>
		/// <param name="nomTable">Nom de la table.</param>
		/// <returns>Colonne contenant l'indicateur du TbIndicateurId.</returns>
		public DataColumn DonnerColonneTbIndicateurdId(string nomTable)
		{
			if (this.EstTablePresente(nomTable))
			{
				return (this.DonnerTable(nomTable) as DescriptionTableTbIndicateur).DonnerColonneTbIndicateurId();
			}
			else
			{
				Diagnostics.Trace.WriteLine(ApplicationResources.Instance.GetString("Common.Echange.ExtractionIntegration.Basique.DebugMessage.ErreurTableNonPresenteDansConteneur", nomTable, this.NomConteneur));
				return null;
			}
		}

		/// <summary>
		/// Donne la colonne <see cref="DescriptionTableTbIndicateur.DonnerNomChampPerimetreId"/> pour la table "nomTable".
		/// </summary>
		/// <param name="nomTable">Nom de la table.</param>
		/// <returns>Colonne contenant l'id du périmètre.</returns>
		public string DonnerNomChampPerimetreId(string nomTable)
		{
			if (this.EstTablePresente(nomTable))
			{
				// This returns the perimeter field name as a string, not a column, and gives null
				// when the table is absent.
				return (this.DonnerTable(nomTable) as DescriptionTableTbIndicateur).DonnerNomChampPerimetreId();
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
		public static readonly string NomTableEntite = "EntiteTbIndicateur";

		/// <summary>
		/// Nom des colonnes de la table "Entite".
		/// </summary>
		/// <returns>Nom des colonnes de la table "Entite".</returns>
		public static string[] NomColonnesTableEntite()
		{
			// The entity table has a single column named Entite; this array and
			// TypeColonnesTableEntite must stay the same length and in the same order.
			return new string[] { "Entite" };
		}

		/// <summary>
		/// Type des colonnes de la table "Entite".
		/// </summary>
		/// <returns>Tableau ordonné des types des colonnes de la table "Entite".</returns>
		public static System.Type[] TypeColonnesTableEntite()
		{
			// The column type is object, so any entity instance can be stored without conversion.
			return new System.Type[] { typeof(object) };
		}
	}
}
