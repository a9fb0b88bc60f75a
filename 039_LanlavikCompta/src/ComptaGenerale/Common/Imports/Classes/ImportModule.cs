/*
 * Abstract base for one import step: subclasses implement Importer, report progress through
 * DoProgression, poll IsCancel, collect messages in Rapport and write rejected lines with Rejeter.
 * Fichier and Repertoire must be set and Initialiser called before the first Rejeter, because the
 * reject writer opens FichierRejet lazily.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Lanlavik.Compta.ComptaGenerale.Common.Imports.Classes
{
	public abstract class ImportModule : IDisposable
	{
		// attributs

		ImportTypeLignes _typeLignes;
		bool _isCancel;
		bool _isSupprimerModuleAvantImport;
		ImportMessages _rapport;
		StreamWriter _streamWriterRejet;
		int _nbEntiteValide;

		// accesseurs

		public abstract string NomModule { get; }

		public ImportTypeLignes TypeLignes
		{
			get { return _typeLignes; }
		}

		protected bool IsCancel
		{
			get { return _isCancel; }
		}

		public string Fichier { get; set; }

		public bool IsSupprimerModuleAvantImport
		{
			get { return _isSupprimerModuleAvantImport; }
			set { _isSupprimerModuleAvantImport = value; }
		}

		public ImportMessages Rapport
		{
			get { return _rapport; }
		}

		protected string FichierRejet { get; set; }

		public string Repertoire { get; set; }

		/// <summary>
		/// Opened on first use in append mode, so a run that rejects nothing creates no reject
		/// file.
		/// </summary>
		private StreamWriter StreamWriterRejet
		{
			get
			{
				if (null == _streamWriterRejet)
				{
					_streamWriterRejet = new StreamWriter(FichierRejet, append: true);
				}
				return _streamWriterRejet;
			}
		}

		public int NbEntiteValide
		{
			get { return _nbEntiteValide; }
			protected set { _nbEntiteValide = value; }
		}

		// constructeurs
		protected ImportModule()
		{
			_isCancel = false;
			_isSupprimerModuleAvantImport = false;
			_typeLignes = new ImportTypeLignes();
			_rapport = new ImportMessages();
		}

		// events & delegates

		public event EventHandler<ImportProgressionEventArgs> OnProgression;

		protected void DoProgression(object sender, ImportProgressionEventArgs e)
		{
			if (this.OnProgression != null)
			{
				OnProgression.Invoke(sender, e);
			}
		}

		// méthodes

		protected void Rejeter(IEnumerable<string> lignes)
		{
			foreach (var ligne in lignes)
			{
				this.Rejeter(ligne);
			}
		}

		protected void Rejeter(string ligne)
		{
			this.StreamWriterRejet.WriteLine(ligne);
		}

		public void AnnulerImporter()
		{
			_isCancel = true;
		}

		/// <summary>
		/// For an input file data.csv, the reject file is data.csv.rejet&lt;timestamp&gt;.txt in
		/// Repertoire, with the timestamp in DateTimeHelper.DateTimeCourt format. FileInfo only
		/// supplies the file name.
		/// </summary>
		public void Initialiser()
		{
			FileInfo file = new FileInfo(this.Fichier);
			string nbreSec = DateTime.Now.ToString(DateTimeHelper.DateTimeCourt, CultureInfo.CurrentCulture);
			this.FichierRejet = Path.Combine(this.Repertoire, string.Format(CultureInfo.InvariantCulture, "{0}.rejet{1}.txt", file.Name, nbreSec));
		}

		#region IDisposable Membres
		/// <summary>
		/// Disposes the reject writer only when it was opened.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing && _streamWriterRejet != null)
			{
				_streamWriterRejet.Dispose();
			}
		}

		public void Dispose()
		{
			Dispose(true);
		}

		public abstract void Importer(Data.BusinessResult br);

		#endregion
	}
}
