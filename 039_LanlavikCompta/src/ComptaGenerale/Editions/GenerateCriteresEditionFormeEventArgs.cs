/*
 * Event data about one form of a report whose edition criteria are being generated. The caller
 * fills it through GenerateCriteresFormeEditionArgs rather than a constructor. Handlers read the
 * report and form identifiers and the form's position. They may replace the criteria and record
 * problems in the BusinessResult.
 */
using System;
using Lanlavik.Compta.ComptaGenerale.Administrations.GenerateurEtats;
using Lanlavik.Data;

namespace Lanlavik.Compta.ComptaGenerale.Editions
{
    public class GenerateCriteresEditionFormeEventArgs : System.EventArgs
    {
        private CriteresEditionBase _criteres;
        private IdentifiantEtat _identEtat;
        private IdentifiantForme _identForme;
        private int _position;
        private int _indexForme;
        private Guid? _etatFormeId;
        private BusinessResult _businessResult;

        /// <summary>
        /// Acts as the initializer and must be called before the getters are read; until then every
        /// property holds its default, and BusinessResult is null. Each call replaces the result
        /// with a fresh, empty BusinessResult.
        /// </summary>
        public void GenerateCriteresFormeEditionArgs(CriteresEditionBase theCriteres, IdentifiantEtat identEtat, IdentifiantForme identForme, int positionForme, int indexForme, Guid? etatFormeId)
        {
            this._criteres = theCriteres;
            this._identEtat = identEtat;
            this._identForme = identForme;
            this._position = positionForme;
            this._indexForme = indexForme;
            this._etatFormeId = etatFormeId;
            this._businessResult = new BusinessResult();
        }

        /// <summary>
        /// The only writable property, so a handler can substitute the criteria object the caller
        /// will read back.
        /// </summary>
        public CriteresEditionBase Criteres
        {
            get { return this._criteres; }
            set { this._criteres = value; }
        }

        public IdentifiantEtat IdentEtat
        {
            get { return this._identEtat; }
        }

        public IdentifiantForme IdentForme
        {
            get { return this._identForme; }
        }

        public int Position
        {
            get { return this._position; }
        }

        public int IndexForme
        {
            get { return this._indexForme; }
        }

        public Guid? EtatFormeId
        {
            get { return this._etatFormeId; }
        }

        /// <summary>
        /// Handlers add errors here; the instance is created by GenerateCriteresFormeEditionArgs,
        /// so errors from an earlier call are not kept.
        /// </summary>
        public BusinessResult BusinessResult
        {
            get { return this._businessResult; }
        }
    }
}
