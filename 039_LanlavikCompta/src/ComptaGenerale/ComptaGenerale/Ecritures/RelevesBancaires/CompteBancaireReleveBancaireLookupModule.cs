namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires
{
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using Lanlavik.Windows.Data.PropertyDescription;
    using Lanlavik.Windows.Lookups;
    using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Listes;

    public class CompteBancaireReleveBancaireView : Lanlavik.Windows.Data.EntityViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.RelevesBancaires.CompteBancaireReleveBancaire>
    {
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<CompteBancaireReleveBancaire, CompteBancaireReleveBancaireView> CompteBancaireReleveBancaireViewInstance;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteBancaireReleveBancaire, CompteBancaireReleveBancaireView, System.Guid> CompteBancaireIdProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteBancaireReleveBancaire, CompteBancaireReleveBancaireView, string> LibelleProperty;
        
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteBancaireReleveBancaire, CompteBancaireReleveBancaireView, string> NumeroCompteComptableProperty;

        static CompteBancaireReleveBancaireView()
        {
            CompteBancaireReleveBancaireViewInstance = new EntityInstanceProperty<CompteBancaireReleveBancaire, CompteBancaireReleveBancaireView>();
            CompteBancaireIdProperty = new EntityValueProperty<CompteBancaireReleveBancaire, CompteBancaireReleveBancaireView, System.Guid>("CompteBancaireId");
            LibelleProperty = new EntityValueProperty<CompteBancaireReleveBancaire, CompteBancaireReleveBancaireView, string>("Libelle");
            NumeroCompteComptableProperty = new EntityValueProperty<CompteBancaireReleveBancaire, CompteBancaireReleveBancaireView, string>("NumeroCompteComptable");
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public System.Guid CompteBancaireId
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
        public string NumeroCompteComptable
        {
            get
            {
                return GetValue(NumeroCompteComptableProperty);
            }
            set
            {
                SetValue(NumeroCompteComptableProperty, value);
            }
        }
    }

    /// <summary>
    /// Lookup de la classe CompteBancaireReleveBancaire.
    /// </summary>
    public class CompteBancaireReleveBancaireLookupModule : UICustomLookupModule<CompteBancaireReleveBancaireLookupModule, CompteBancaireReleveBancaire, CompteBancaireReleveBancaireView, System.Guid, CompteBancaireReleveBancaireLookupParam>
    {
        /// <summary>
        /// Accés au fournisseur de données de la classe CompteBancaireReleveBancaire.
        /// </summary>
        private CompteBancaireReleveBancaireDataProvider CompteBancaireProvider
        {
            get
            {
                return InstanceFor<CompteBancaireReleveBancaireDataProvider>(CompteBancaireReleveBancaireDataProvider.Description);
            }
        }

        /// <summary>
        /// Convertit une CompteBancaireReleveBancaireView en texte.
        /// </summary>
        /// <param name="view">Objet métier à mettre en forme.</param>
        /// <returns>Le libellé contenu dans la vue.</returns>
        protected override string ViewToText(CompteBancaireReleveBancaireView view)
        {
            return view.Libelle;
        }

        /// <summary>
        /// Permet de convertir la clé en objet métier.
        /// </summary>
        /// <param name="key">Clé à convertir.</param>
        /// <returns>Objet métier associé à la clé.</returns>
        protected override CompteBancaireReleveBancaire KeyToEntity(System.Guid key)
        {
            if (!this.Params.Entity.DossierId.IsEqual(System.Guid.Empty) && !this.Params.Entity.ExerciceId.IsEqual(System.Guid.Empty))
            {
                var resultat = this.CompteBancaireProvider.ObtientCompteBancaireReleveBancaire(key, this.Params.Entity.DossierId, this.Params.Entity.ExerciceId, this.Params.Entity.ComptesActifsSeuls);

                if (this.CheckBusinessResult(resultat))
                {
                    return resultat.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// Obtient la liste des objets métiers.
        /// </summary>
        /// <returns>Liste des objets métier disponibles.</returns>
        protected override IEnumerable<CompteBancaireReleveBancaire> LoadEntities()
        {
            IEnumerable<CompteBancaireReleveBancaire> compteBancaireReleveBancaires = new List<CompteBancaireReleveBancaire>();

            var resultat = this.CompteBancaireProvider.ObtientListeCompteBancaireReleveBancaire(this.Params.Entity.DossierId, this.Params.Entity.ExerciceId, this.Params.Entity.ComptesActifsSeuls);

            if (this.CheckBusinessResult(resultat))
            {
                compteBancaireReleveBancaires = resultat.Value;
            }

            return compteBancaireReleveBancaires;
        }
    }
}
