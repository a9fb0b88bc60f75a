/*
 * Exposes the file-name part of CheminFichier for display, declared through DependOn as depending
 * on CheminFichier.
 */
using System;
using Lanlavik.Data;
using Lanlavik.Windows.Input;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.Internal;
using Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.Parametrages;
using System.Windows.Forms;
using Lanlavik.Compta.Common.ApplicationParametree.Commun;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.EchangesPrestataires.SelectionIntegrationFichier
{
	/// <summary>
	/// la classe FichierEchangesPrestView.
	/// </summary>
	public partial class FichierEchangesPrestView : EntityViewBase<FichierEchangesPrest>
	{
		/// <summary>
		/// Renvoi le nom du fichier
		/// </summary>
		[DependOn("CheminFichier")]
		public string NomFichier
		{
			get
			{
				string dossier = string.Empty;
				string nomFichier = string.Empty;
				string cheminFichier = this.CheminFichier;

				// CouperEnDeux on '\\' fills dossier and nomFichier when it can split the path;
				// when it cannot, the whole path is returned unchanged.
				if (cheminFichier.CouperEnDeux('\\', ref dossier, ref nomFichier))
				{
					return nomFichier;
				}

				return cheminFichier;
			}
		}
	}
}
