/*
 * Presents a Cooperateur entity as a view of two Guid identifiers, a code, a comment and a list of
 * account number strings. As in the other views, the public properties keep no fields. They go
 * through GetValue and SetValue with static descriptors that are shared by all instances and named
 * by strings equal to the property names.
 */
using Lanlavik.CFGIP.General.Tiers;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views
{
    public class CooperateurView : EntityViewBase<Cooperateur>
    {
        public static readonly EntityInstanceProperty<Cooperateur, CooperateurView> CooperateurViewInstance = new EntityInstanceProperty<Cooperateur, CooperateurView>();

        /// <summary>
        /// TiersId and PerimetreId are both non-nullable Guids, so neither can be read back as
        /// null.
        /// </summary>
        public static readonly EntityValueProperty<Cooperateur, CooperateurView, Guid> TiersIdProperty = new EntityValueProperty<Cooperateur, CooperateurView, Guid>("TiersId");
        
        public static readonly EntityValueProperty<Cooperateur, CooperateurView, Guid> PerimetreIdProperty = new EntityValueProperty<Cooperateur, CooperateurView, Guid>("PerimetreId");
        
        public static readonly EntityValueProperty<Cooperateur, CooperateurView, string> CodeProperty = new EntityValueProperty<Cooperateur, CooperateurView, string>("Code");
        
        public static readonly EntityValueProperty<Cooperateur, CooperateurView, string> CommentaireProperty = new EntityValueProperty<Cooperateur, CooperateurView, string>("Commentaire");
        
        /// <summary>
        /// These strings use EntityListPrimitiveProperty, which takes no item view type. The
        /// mandate list of CompteBancaireView instead goes through EntityListProperty with a view
        /// per item.
        /// </summary>
        public static readonly EntityListPrimitiveProperty<Cooperateur, CooperateurView, string> ListeNumeroCompteProperty = new EntityListPrimitiveProperty<Cooperateur, CooperateurView, string>("ListeNumeroCompte");
        
        public Guid TiersId
        {
            get
            {
                return this.GetValue<Guid>(TiersIdProperty);
            }
            set
            {
                this.SetValue<Guid>(TiersIdProperty, value);
            }
        }
        
        public Guid PerimetreId
        {
            get
            {
                return this.GetValue<Guid>(PerimetreIdProperty);
            }
            set
            {
                this.SetValue<Guid>(PerimetreIdProperty, value);
            }
        }
        
        /// <summary>
        /// Code and Commentaire are free strings, and this class places no length or format rule on
        /// them.
        /// </summary>
        public string Code
        {
            get
            {
                return this.GetValue<string>(CodeProperty);
            }
            set
            {
                this.SetValue<string>(CodeProperty, value);
            }
        }
        
        public string Commentaire
        {
            get
            {
                return this.GetValue<string>(CommentaireProperty);
            }
            set
            {
                this.SetValue<string>(CommentaireProperty, value);
            }
        }
        
        /// <summary>
        /// Unlike ListeAutorisations, this list has a setter, so the whole IList&lt;string&gt; can
        /// be replaced. It is returned as a plain IList&lt;string&gt; rather than a ListView.
        /// </summary>
        public IList<string> ListeNumeroCompte
        {
            get
            {
                return this.GetValue<IList<string>>(ListeNumeroCompteProperty);
            }
            set
            {
                this.SetValue<IList<string>>(ListeNumeroCompteProperty, value);
            }
        }
    }
}
