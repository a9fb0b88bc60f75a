using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.Linq;

using Lanlavik.Data;
using Lanlavik.Data.Transfer;

namespace Lanlavik.Compta.Common.Echanges.ExtractionIntegration.Basique
{
	/// <summary>
	/// Base pour le descripteur d’un container d’échange. Ce descripteur est uen vue sur les données et à pour but de décrire la structure la classe définissant le test à générer.
	/// </summary>

	public abstract class DescripteurConteneurEchangeBasique
	{
		#region - Property -

		/// <summary>
		/// Keyed by the table name in invariant upper case, so every lookup below ignores case.
		/// </summary>
		private Dictionary<string, DescripteurTableEchangeBasique> _tables =
			new Dictionary<string, DescripteurTableEchangeBasique>();

		/// <summary>
		/// Donne le nom du Container d'échange
		/// </summary>
		public abstract string NomConteneur { get; }

		/// <summary>
		/// Donne la liste des tables du container d’échange
		/// </summary>
		public IEnumerable<DescripteurTableEchangeBasique> Tables
		{
			// A lazy view: each enumeration reads the dictionary's contents at that moment.
			get { return _tables.Select(t => t.Value); }
		}

		#endregion

		#region - Methods -

		/// <summary>
		/// Ajoute une table
		/// </summary>
		/// <param name="table"></param>
		public void AjouteTable(DescripteurTableEchangeBasique table)
		{
			// Adding a second table whose name differs only by case throws ArgumentException. A
			// null Nom throws NullReferenceException.
			_tables.Add(table.Nom.ToUpperInvariant(), table);
		}

		/// <summary>
		/// Vérifie la présence d'une Table dans le conteneur
		/// </summary>
		/// <param name="nomTable"></param>
		/// <returns></returns>
		protected bool EstTablePresente(string nomTable)
		{
			return _tables.ContainsKey(nomTable.ToUpperInvariant());
		}

		/// <summary>
		/// Renvoie le descripteur de la table attendue.
		/// </summary>
		/// <param name="nomTable">Le nom de la table.</param>
		/// <returns>Table désirée.</returns>
		protected DescripteurTableEchangeBasique DonnerTable(string nomTable)
		{
			// Throws KeyNotFoundException for an unknown table. Callers test EstTablePresente
			// first.
			return _tables[nomTable.ToUpperInvariant()];
		}

		/// <summary>
		/// Renvoie la liste des champs du descripteur de la table attendue.
		/// </summary>
		/// <param name="nomTable">Le nom de la table.</param>
		/// <returns>Champ de la Table désirée/<c>null</c> si la table n’a pas été trouvée.</returns>
		public List<string> DonnerListeNomChamp(string nomTable)
		{
			if (EstTablePresente(nomTable))
				return DonnerTable(nomTable).DonnerListeNomChamp();
			// null, not an empty list, marks an unknown table. A known table without fields gives
			// an empty list.
			return null;
		}

		/// <summary>
		/// Renvoie la liste des champs de la clé primaire du descripteur de la table attendue.
		/// </summary>
		/// <param name="nomTable">Le nom de la table.</param>
		/// <returns>Champ de la Table désirée/<c>null</c> si la table n’a pas été trouvée.</returns>
		public List<string> DonnerListeNomChampClePrimaire(string nomTable)
		{
			if (EstTablePresente(nomTable))
				return DonnerTable(nomTable).DonnerListeNomChampClePrimaire();
			return null;
		}

		/// <summary>
		/// Donne le nom de la table complet <c>[SCHEMA].[NOM_TABLE]</c>
		/// </summary>
		/// <param name="nomTable">Le nom raccourci de la table.</param>
		/// <returns>chaine concaténée si trouvé/ sinon <c>null</c></returns>
		public string NomTableComplet(string nomTable)
		{
			// The table name is written as the caller spelled it, not as stored. Example: schema
			// dbo and "Ecriture" give "[dbo].[Ecriture]".
			if (EstTablePresente(nomTable))
				return String.Format(CultureInfo.InvariantCulture, "[{0}].[{1}]", DonnerTable(nomTable).Schema, nomTable);
			return null;
		}

		/// <summary>
		/// Donne le nom du champs complet <c>[SCHEMA].[NOM_TABLE].[NOM_CHAMP]</c>
		/// </summary>
		/// <param name="nomTable">Le nom raccourci de la table.</param>
		/// <param name="nomChamp">Nom du champ</param>
		/// <returns>chaine concaténée si trouvé/ sinon <c>null</c></returns>
		public string NomChampComplet(string nomTable, string nomChamp)
		{
			// Example: "[dbo].[Ecriture].[Montant]". The field name is not checked against the
			// table's columns.
			if (EstTablePresente(nomTable))
				return String.Format(CultureInfo.InvariantCulture, "{0}.[{1}]", NomTableComplet(nomTable), nomChamp);
			return null;
		}

		/// <summary>
		/// Donne un <c>conteneur initialisé</c> (structures DataTable) avec les informations du descripteur
		/// </summary>
		/// <param name="nomTable">Le nom raccourci de la table.</param>
		/// <returns><c>DataTransferContainer</c> Initialisé sur le descripteur</returns>
		public virtual DataTransferContainer DonnerConteneurInitialise(string nomTable)
		{
			return DonnerConteneurInitialise(new List<string> { nomTable });
		}

		/// <summary>
		/// Donne un <c>conteneur initialisé</c> (structures DataTable) avec les informations du descripteur
		/// </summary>
		/// <returns><c>DataTransferContainer</c> Initialisé sur le descripteur</returns>
		public virtual DataTransferContainer DonnerConteneurInitialise()
		{
			// Every name comes from a registered table, so the presence test below always passes
			// here.
			return DonnerConteneurInitialise(Tables.Select(t => t.Nom).ToList());
		}

		/// <summary>
		/// Donne un <c>conteneur initialisé</c> (structures DataTable/DataColumn) avec les informations du descripteur
		/// </summary>
		/// <param>Liste des tables nom complet</param>
		/// <returns><c>DataTransferContainer</c> Initialisé sur le descripteur</returns>
		public virtual DataTransferContainer DonnerConteneurInitialise(List<string> nomsTable)
		{
			DataTransferContainer container = new DataTransferContainer(NomConteneur);
			foreach (var table in nomsTable)
			{
				// One unknown name discards the whole container: null is returned rather than a
				// partial container.
				if (EstTablePresente(table))
					container.CreateTable(table, DonnerTable(table).DonnerListeChamp().ToArray(),
										  DonnerTable(table).DonnerListeNomChampClePrimaire().ToArray());
				else
					return null;
			}
			return container;
		}

		#endregion
	}
}
