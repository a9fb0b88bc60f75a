namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Rapprochements.Pointages.ConsultationRapprochement {
    /// <summary>
    /// Objet de contexte pour Rapprochement
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
    public  partial class RapprochementView : global::Lanlavik.Windows.Data.EntityViewBase<Rapprochement> {
    
        /// <summary>
        /// Référence vers l&apos;objet business (service) Rapprochement
        /// </summary>
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Rapprochement, RapprochementView> RapprochementViewInstance;
    
        /// <summary>
        /// Propriété : Commentaire
        /// </summary>
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Rapprochement, RapprochementView, string> CommentaireProperty;
    
        /// <summary>
        /// Propriété : CompteId
        /// </summary>
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Rapprochement, RapprochementView, global::System.Nullable<global::System.Guid>> CompteIdProperty;
    
        /// <summary>
        /// Propriété : DateModification
        /// </summary>
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Rapprochement, RapprochementView, global::System.Nullable<global::System.DateTime>> DateModificationProperty;
    
        /// <summary>
        /// Propriété : DateRapprochement
        /// </summary>
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Rapprochement, RapprochementView, global::System.Nullable<global::System.DateTime>> DateRapprochementProperty;
    
        /// <summary>
        /// Propriété : DossierId
        /// </summary>
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Rapprochement, RapprochementView, global::System.Guid> DossierIdProperty;
    
        /// <summary>
        /// Propriété : EstRapprochementTVA
        /// </summary>
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Rapprochement, RapprochementView, global::System.Nullable<bool>> EstRapprochementTVAProperty;
    
        /// <summary>
        /// Propriété : Id
        /// </summary>
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Rapprochement, RapprochementView, global::System.Guid> IdProperty;
    
        /// <summary>
        /// Propriété : SoldeCreditAObtenir
        /// </summary>
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Rapprochement, RapprochementView, global::System.Nullable<decimal>> SoldeCreditAObtenirProperty;
    
        /// <summary>
        /// Propriété : SoldeCreditCalcule
        /// </summary>
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Rapprochement, RapprochementView, global::System.Nullable<decimal>> SoldeCreditCalculeProperty;
    
        /// <summary>
        /// Propriété : SoldeDebitAObtenir
        /// </summary>
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Rapprochement, RapprochementView, global::System.Nullable<decimal>> SoldeDebitAObtenirProperty;
    
        /// <summary>
        /// Propriété : SoldeDebitCalcule
        /// </summary>
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Rapprochement, RapprochementView, global::System.Nullable<decimal>> SoldeDebitCalculeProperty;
    
        /// <summary>
        /// Propriété (liste) : ListeMvtId
        /// </summary>
        public static readonly global::Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<Rapprochement, RapprochementView, global::System.Guid> ListeMvtIdProperty;
    
        /// <summary>
        /// Initialise la classe, et crée et association les références vers les propriétés façades de l&apos;objet métier.
        /// </summary>
        static RapprochementView() {
            RapprochementViewInstance = new global::Lanlavik.Windows.Data.PropertyDescription.EntityInstanceProperty<Rapprochement, RapprochementView>();
            CommentaireProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Rapprochement, RapprochementView, string>("Commentaire");
            CompteIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Rapprochement, RapprochementView, global::System.Nullable<global::System.Guid>>("CompteId");
            DateModificationProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Rapprochement, RapprochementView, global::System.Nullable<global::System.DateTime>>("DateModification");
            DateRapprochementProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Rapprochement, RapprochementView, global::System.Nullable<global::System.DateTime>>("DateRapprochement");
            DossierIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Rapprochement, RapprochementView, global::System.Guid>("DossierId");
            EstRapprochementTVAProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Rapprochement, RapprochementView, global::System.Nullable<bool>>("EstRapprochementTVA");
            IdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Rapprochement, RapprochementView, global::System.Guid>("Id");
            SoldeCreditAObtenirProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Rapprochement, RapprochementView, global::System.Nullable<decimal>>("SoldeCreditAObtenir");
            SoldeCreditCalculeProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Rapprochement, RapprochementView, global::System.Nullable<decimal>>("SoldeCreditCalcule");
            SoldeDebitAObtenirProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Rapprochement, RapprochementView, global::System.Nullable<decimal>>("SoldeDebitAObtenir");
            SoldeDebitCalculeProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityValueProperty<Rapprochement, RapprochementView, global::System.Nullable<decimal>>("SoldeDebitCalcule");
            ListeMvtIdProperty = new global::Lanlavik.Windows.Data.PropertyDescription.EntityListPrimitiveProperty<Rapprochement, RapprochementView, global::System.Guid>("ListeMvtId");
        }
        /// <summary>
        /// Commentaire
        /// </summary>
        public string Commentaire {
            get {
                return base.GetValue<string>(CommentaireProperty);
            }
            set {
                base.SetValue<string>(CommentaireProperty, value);
            }
        }
    
        /// <summary>
        /// Renseignez le compte comptable uniquement lors de l&apos;ouverture d&apos;un pointage de Compte
        /// </summary>
        public System.Nullable<System.Guid> CompteId {
            get {
                return base.GetValue<System.Nullable<System.Guid>>(CompteIdProperty);
            }
            set {
                base.SetValue<System.Nullable<System.Guid>>(CompteIdProperty, value);
            }
        }
    
        /// <summary>
        /// Date de modification
        /// </summary>
        public System.Nullable<System.DateTime> DateModification {
            get {
                return base.GetValue<System.Nullable<System.DateTime>>(DateModificationProperty);
            }
            set {
                base.SetValue<System.Nullable<System.DateTime>>(DateModificationProperty, value);
            }
        }
    
        /// <summary>
        /// Date de rapprochement.
        /// </summary>
        public System.Nullable<System.DateTime> DateRapprochement {
            get {
                return base.GetValue<System.Nullable<System.DateTime>>(DateRapprochementProperty);
            }
            set {
                base.SetValue<System.Nullable<System.DateTime>>(DateRapprochementProperty, value);
            }
        }
    
        /// <summary>
        /// Modification non autorisée. Correspond à l&apos;identifiant unique du objet de référence
        /// </summary>
        public global::System.Guid DossierId {
            get {
                return base.GetValue<global::System.Guid>(DossierIdProperty);
            }
            set {
                base.SetValue<global::System.Guid>(DossierIdProperty, value);
            }
        }
    
        /// <summary>
        /// Définit si le rapprochement est un rapprochement de TVA.
        /// 
        /// Obligatoire
        /// </summary>
        public System.Nullable<bool> EstRapprochementTVA {
            get {
                return base.GetValue<System.Nullable<bool>>(EstRapprochementTVAProperty);
            }
            set {
                base.SetValue<System.Nullable<bool>>(EstRapprochementTVAProperty, value);
            }
        }
    
        /// <summary>
        /// Modification non autorisée. Correspond à l&apos;identifiant unique de l&apos;objet
        /// </summary>
        public global::System.Guid Id {
            get {
                return base.GetValue<global::System.Guid>(IdProperty);
            }
            set {
                base.SetValue<global::System.Guid>(IdProperty, value);
            }
        }
    
        /// <summary>
        /// Solde à obtenir au crédit. La somme des écritures poitées doit être supérieure ou égale à ce montant.
        /// </summary>
        public System.Nullable<decimal> SoldeCreditAObtenir {
            get {
                return base.GetValue<System.Nullable<decimal>>(SoldeCreditAObtenirProperty);
            }
            set {
                base.SetValue<System.Nullable<decimal>>(SoldeCreditAObtenirProperty, value);
            }
        }
    
        /// <summary>
        /// Solde calculé au crédit. Somme des écritures du comptes/journaux.
        /// </summary>
        public System.Nullable<decimal> SoldeCreditCalcule {
            get {
                return base.GetValue<System.Nullable<decimal>>(SoldeCreditCalculeProperty);
            }
            set {
                base.SetValue<System.Nullable<decimal>>(SoldeCreditCalculeProperty, value);
            }
        }
    
        /// <summary>
        /// Solde à obtenir au débit. La somme des écritures poitées doit être supérieure ou égale à ce montant.
        /// </summary>
        public System.Nullable<decimal> SoldeDebitAObtenir {
            get {
                return base.GetValue<System.Nullable<decimal>>(SoldeDebitAObtenirProperty);
            }
            set {
                base.SetValue<System.Nullable<decimal>>(SoldeDebitAObtenirProperty, value);
            }
        }
    
        /// <summary>
        /// Solde calculé au débit. Somme des écritures du comptes/journaux.
        /// </summary>
        public System.Nullable<decimal> SoldeDebitCalcule {
            get {
                return base.GetValue<System.Nullable<decimal>>(SoldeDebitCalculeProperty);
            }
            set {
                base.SetValue<System.Nullable<decimal>>(SoldeDebitCalculeProperty, value);
            }
        }
    
        /// <summary>
        /// Accès en lecture / écriture pour la propriété liste simple : ListeMvtId
        /// </summary>
        public global::System.Collections.Generic.IList<global::System.Guid> ListeMvtId {
            get {
                return base.GetValue<global::System.Collections.Generic.IList<global::System.Guid>>(ListeMvtIdProperty);
            }
            set {
                base.SetValue<global::System.Collections.Generic.IList<global::System.Guid>>(ListeMvtIdProperty, value);
            }
        }
    }
}
