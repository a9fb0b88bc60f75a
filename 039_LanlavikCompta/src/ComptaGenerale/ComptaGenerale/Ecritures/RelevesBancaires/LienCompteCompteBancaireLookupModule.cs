namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    using System.CodeDom.Compiler;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Lookups;
    using System.Collections.Generic;
    using Lanlavik.Data;

    public class LienCompteCompteBancaireView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.LienCompteCompteBancaire>
    {
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<LienCompteCompteBancaire, LienCompteCompteBancaireView> LienCompteCompteBancaireViewInstance;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LienCompteCompteBancaire, LienCompteCompteBancaireView, System.Guid> CompteIdProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LienCompteCompteBancaire, LienCompteCompteBancaireView, System.Nullable<System.Guid>> CompteBancaireIdProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LienCompteCompteBancaire, LienCompteCompteBancaireView, string> NumeroCompteProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LienCompteCompteBancaire, LienCompteCompteBancaireView, string> LibelleProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<LienCompteCompteBancaire, LienCompteCompteBancaireView, System.Nullable<System.Guid>> JournalIdProperty;

        static LienCompteCompteBancaireView()
        {
            LienCompteCompteBancaireViewInstance = new EntityInstanceProperty<LienCompteCompteBancaire, LienCompteCompteBancaireView>();
            CompteIdProperty = new EntityValueProperty<LienCompteCompteBancaire, LienCompteCompteBancaireView, System.Guid>("CompteId");
            CompteBancaireIdProperty = new EntityValueProperty<LienCompteCompteBancaire, LienCompteCompteBancaireView, System.Nullable<System.Guid>>("CompteBancaireId");
            NumeroCompteProperty = new EntityValueProperty<LienCompteCompteBancaire, LienCompteCompteBancaireView, string>("NumeroCompte");
            LibelleProperty = new EntityValueProperty<LienCompteCompteBancaire, LienCompteCompteBancaireView, string>("Libelle");
            JournalIdProperty = new EntityValueProperty<LienCompteCompteBancaire, LienCompteCompteBancaireView, System.Nullable<System.Guid>>("JournalId");
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid CompteId
        {
            get
            {
                return GetValue(CompteIdProperty);
            }
            set
            {
                SetValue(CompteIdProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> CompteBancaireId
        {
            get
            {
                return GetValue(CompteBancaireIdProperty);
            }
            set
            {
                SetValue(CompteBancaireIdProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NumeroCompte
        {
            get
            {
                return GetValue(NumeroCompteProperty);
            }
            set
            {
                SetValue(NumeroCompteProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get
            {
                return GetValue(LibelleProperty);
            }
            set
            {
                SetValue(LibelleProperty, value);
            }
        }
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Nullable<System.Guid> JournalId
        {
            get
            {
                return GetValue(JournalIdProperty);
            }
            set
            {
                SetValue(JournalIdProperty, value);
            }
        }
    }

    /// <summary>
    /// Lookup de la classe LienCompteCompteBancaire.
    /// </summary>
    public class LienCompteCompteBancaireLookupModule : UICustomLookupModule<LienCompteCompteBancaireLookupModule, LienCompteCompteBancaire, LienCompteCompteBancaireView, System.Guid, LienCompteCompteBancaireParam>
    {
        /// <summary>
        /// Obtient le fournisseur de données propre au module.
        /// </summary>
        public LienCompteCompteBancaireDataProvider FournisseurDonnees
        {
            get
            {
                return InstanceFor<LienCompteCompteBancaireDataProvider>(LienCompteCompteBancaireDataProvider.Description);
            }
        }

        /// <summary>
        /// Surcharge de la fonction de mise en forme de l'objet métier en texte.
        /// </summary>
        /// <param name="view">Objet métier à mettre en forme.</param>
        /// <returns>Texte associé à l'objet métier</returns>
        protected override string ViewToText(LienCompteCompteBancaireView view)
        {
            return view.Libelle;
        }

        /// <summary>
        /// Permet de convertir la clé en objet métier.
        /// </summary>
        /// <param name="key">Clé à convertir.</param>
        /// <returns>Objet métier associé à la clé.</returns>
        protected override LienCompteCompteBancaire KeyToEntity(System.Guid key)
        {
            LienCompteCompteBancaire lienCompteCompteBancaireObtenu = null;

            if (!this.Params.Entity.DossierId.IsEqual(System.Guid.Empty) && !this.Params.Entity.ExerciceId.IsEqual(System.Guid.Empty))
            {
                var resultat = this.FournisseurDonnees.ObtenirLienCompteCompteBancaire(this.Params.Entity, key);

                if (this.CheckBusinessResult(resultat))
                {
                    lienCompteCompteBancaireObtenu = resultat.Value;
                }
            }

            return lienCompteCompteBancaireObtenu;
        }

        /// <summary>
        /// Obtient la liste des objets métiers.
        /// </summary>
        /// <returns>Liste des objets métier disponibles.</returns>
        protected override IEnumerable<LienCompteCompteBancaire> LoadEntities()
        {
            IEnumerable<LienCompteCompteBancaire> lienCompteCompteBancaires = new List<LienCompteCompteBancaire>();

            if (!this.Params.Entity.DossierId.IsEqual(System.Guid.Empty) && !this.Params.Entity.ExerciceId.IsEqual(System.Guid.Empty))
            {
                var resultat = this.FournisseurDonnees.ObtenirListeLienCompteCompteBancaire(this.Params.Entity);

                if (this.CheckBusinessResult(resultat) && !resultat.Value.IsNullOrEmpty())
                {
                    lienCompteCompteBancaires = resultat.Value;
                }
            }

            return lienCompteCompteBancaires;
        }
    }
}
