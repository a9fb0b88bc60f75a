using Lanlavik.Compta.Common;
using Lanlavik.Windows.Lookups;
using Lanlavik.Windows;
using Lanlavik.ComponentModel;

namespace Lanlavik.Compta.ComptaGenerale.Contrat.Lookups
{
	/// <summary>
	/// The complexe type for the parameters of 'Compte contrat' auto complete combobox.
	/// </summary>
	public class CompteContratLookupParams 
	{
		#region Variables locales

		private EntreeComptaUIContext _entreeComptaUIContext;
		/// <summary>
		/// Flag indiquant si l'on veut ou non la création à la volée des comptes contrats
		/// </summary>
		private bool _gererCreationCompteContrat;
        /// <summary>
		/// flag indiquant si on exclue ou non les comptes contrats marqués dans les préférences comme étant des comptes non contrats.
		/// </summary>
		private bool _exclureComptesNonControle;
		private bool _accepterCompteInexistant = false;
		private bool _autoCompleterSaisie = false;
		private char _caractereAutoCompletion = '0';
		private int _codeExercice;

		#endregion
		#region Propriétés

		/// <summary>
		/// Charge entrée compta UI context.
		/// </summary>
		public EntreeComptaUIContext EntreeComptaUIContext
		{
			get
			{
				return _entreeComptaUIContext;
			}
			set
			{
				_entreeComptaUIContext = value;
			}
		}

		public int CodeExercice
		{
			get
			{
				return _codeExercice;
			}
			set
			{
				_codeExercice = value;
			}
		}

		public bool GererCreationCompteContrat
		{
			get
			{
				return _gererCreationCompteContrat;
			}
			set
			{
				_gererCreationCompteContrat = value;
			}
		}

        /// <summary>
        /// Accesseur de la charge exclureComptesNonControle
        /// flag indiquant si on exclue ou non les comptes contrats marqués dans les préférences comme étant des comptes non contrats.
        /// </summary>
        public bool ExclureComptesNonControle
        {
            get
            {
                return _exclureComptesNonControle;
            }
            set
            {
                _exclureComptesNonControle = value;
            }
        }

		public bool AccepterCompteInexistant
		{
			get
			{
				return _accepterCompteInexistant;
			}
			set
			{
				_accepterCompteInexistant = value;
			}
		}

        /// <summary>
        /// Accesseur de la charge autoCompleterSaisie
        /// Flag indiquant si on souhaite compléter le texte saisi en poursuivant avec les 0.
        /// Ne sera pris en compte que si la charge accepterCompteInexistant est à true aussi.
        /// </summary>
        public bool AutoCompleterSaisieEnSortie
        {
            get
            {
                return _autoCompleterSaisie;
            }
            set
            {
                _autoCompleterSaisie = value;
            }
        }

        /// <summary>
        /// Accesseur de la charge caractereAutoCompletion
        /// Indique le caractère utilisé pour auto-compléter la saisie
		/// Ne sera pris en compte que si la charge accepterCompteInexistant est à true aussi.
		/// Permet de remplacer le 0 par défaut par un autre caractère. Peut servir dans
		/// une saise ou l'on souhaite que l'on puisse mettre des numéros commencant par 0.
        /// </summary>
        public char CaractereAutoCompletion
        {
            get
            {
                return _caractereAutoCompletion;
            }
            set
            {
                _caractereAutoCompletion = value;
            }
        }

		#endregion Propriétés

		#region Constructeurs

		public CompteContratLookupParams()
		{
			GererCreationCompteContrat = false;
			ExclureComptesNonControle  = false;
			AccepterCompteInexistant   = false;
			CaractereAutoCompletion = '0';
			EntreeComptaUIContext      = UIContextBase<EntreeComptaUIContext>.DefaultContext;
		}

		#endregion Constructeurs
	}
}
