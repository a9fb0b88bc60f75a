using System;
using Lanlavik.Windows.Data;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Ecritures.Enumerations;
using Lanlavik.CFGIP.General.Reglements;
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Enumerations;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Comptes.Views
{
    /// <summary>
    /// Vue de la classe <see cref="CompteParamSaisie"/>.
    /// </summary>
    public class CompteParamSaisieView : EntityViewBase<CompteParamSaisie>
    {
        /// <summary>
        /// Propriété d'instance de la vue de l'entité.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityInstanceProperty<CompteParamSaisie, CompteParamSaisieView> CompteParamSaisieViewInstance = new EntityInstanceProperty<CompteParamSaisie, CompteParamSaisieView>();
        
        /// <summary>
        /// Propriété de l'attribut <see cref="CompteParamSaisie.CompteAssocieCredit"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, string> CompteAssocieCreditProperty = new EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, string>("CompteAssocieCredit");
        
        /// <summary>
        /// Propriété de l'attribut <see cref="CompteParamSaisie.CompteAssocieDebit"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, string> CompteAssocieDebitProperty = new EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, string>("CompteAssocieDebit");
        
        /// <summary>
        /// Propriété de l'attribut <see cref="CompteParamSaisie.EstAccesColonneTVA"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, Nullable<bool>> EstAccesColonneTVAProperty = new EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, Nullable<bool>>("EstAccesColonneTVA");
        
        /// <summary>
        /// Propriété de l'attribut <see cref="CompteParamSaisie.EstArretColonneTVA"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, Nullable<bool>> EstArretColonneTVAProperty = new EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, Nullable<bool>>("EstArretColonneTVA");
        
        /// <summary>
        /// Propriété de l'attribut <see cref="CompteParamSaisie.Libelle"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, string> LibelleProperty = new EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, string>("Libelle");
        
        /// <summary>
        /// Propriété de l'attribut <see cref="CompteParamSaisie.SensSaisieCpt"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, SensSaisieCpt> SensSaisieCptProperty = new EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, SensSaisieCpt>("SensSaisieCpt");
        
        /// <summary>
        /// Propriété de l'attribut <see cref="CompteParamSaisie.TVADefautId"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, Nullable<Guid>> TVADefautIdProperty = new EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, Nullable<Guid>>("TVADefautId");
        
        /// <summary>
        /// Propriété de l'attribut <see cref="CompteParamSaisie.TypeTauxTVADefautCode"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, string> TypeTauxTVADefautCodeProperty = new EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, string>("TypeTauxTVADefautCode");
        
        /// <summary>
        /// Propriété de l'attribut <see cref="CompteParamSaisie.TypeRgltId"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, Nullable<TypeReglement>> TypeRgltIdProperty = new EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, Nullable<TypeReglement>>("TypeRgltId");
        
        /// <summary>
        /// Propriété de l'attribut <see cref="CompteParamSaisie.ModeReglementId"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, Nullable<Guid>> ModeReglementIdProperty = new EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, Nullable<Guid>>("ModeReglementId");
        
        /// <summary>
        /// Propriété de l'attribut <see cref="CompteParamSaisie.UniteDelaiApresFinDecadeId"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, Nullable<UniteDelaiRglt>> UniteDelaiApresFinDecadeIdProperty = new EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, Nullable<UniteDelaiRglt>>("UniteDelaiApresFinDecadeId");
        
        /// <summary>
        /// Propriété de l'attribut <see cref="CompteParamSaisie.UniteDelaiApresDtFactureId"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, Nullable<UniteDelaiRglt>> UniteDelaiApresDtFactureIdProperty = new EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, Nullable<UniteDelaiRglt>>("UniteDelaiApresDtFactureId");
        
        /// <summary>
        /// Propriété de l'attribut <see cref="CompteParamSaisie.CptBanqueRgltId"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, Nullable<Guid>> CptBanqueRgltIdProperty = new EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, Nullable<Guid>>("CptBanqueRgltId");
        
        /// <summary>
        /// Propriété de l'attribut <see cref="CompteParamSaisie.TypeDelaiRgltId"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, Nullable<TypeDelaiRglt>> TypeDelaiRgltIdProperty = new EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, Nullable<TypeDelaiRglt>>("TypeDelaiRgltId");
        
        /// <summary>
        /// Propriété de l'attribut <see cref="CompteParamSaisie.DelaiApresDtFacture"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, Nullable<int>> DelaiApresDtFactureProperty = new EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, Nullable<int>>("DelaiApresDtFacture");
        
        /// <summary>
        /// Propriété de l'attribut <see cref="CompteParamSaisie.DelaiApresFinDecade"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, Nullable<int>> DelaiApresFinDecadeProperty = new EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, Nullable<int>>("DelaiApresFinDecade");
        
        /// <summary>
        /// Propriété de l'attribut <see cref="CompteParamSaisie.EstAlimentationAutoListeLibMvt"/>.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, Nullable<bool>> EstAlimentationAutoListeLibMvtProperty = new EntityValueProperty<CompteParamSaisie, CompteParamSaisieView, Nullable<bool>>("EstAlimentationAutoListeLibMvt");
        
        /// <summary>
        /// Propriété de l'attribut de liste "<see cref="CompteParamSaisie.ListeCompteLibelleMouvement"/>".
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public static readonly EntityListProperty<CompteParamSaisie, CompteParamSaisieView, CompteLibelleMouvement, CompteLibelleMouvementView> ListeCompteLibelleMouvementProperty = new EntityListProperty<CompteParamSaisie, CompteParamSaisieView, CompteLibelleMouvement, CompteLibelleMouvementView>("ListeCompteLibelleMouvement");

        /// <summary>
        /// Obtient ou définit la valeur de l'attribut '<see cref="CompteParamSaisie.CompteAssocieCredit"/>'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CompteAssocieCredit
        {
            get
            {
                return this.GetValue<string>(CompteAssocieCreditProperty);
            }
            set
            {
                this.SetValue<string>(CompteAssocieCreditProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de l'attribut '<see cref="CompteParamSaisie.CompteAssocieDebit"/>'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CompteAssocieDebit
        {
            get
            {
                return this.GetValue<string>(CompteAssocieDebitProperty);
            }
            set
            {
                this.SetValue<string>(CompteAssocieDebitProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de l'attribut '<see cref="CompteParamSaisie.EstAccesColonneTVA"/>'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> EstAccesColonneTVA
        {
            get
            {
                return this.GetValue<Nullable<bool>>(EstAccesColonneTVAProperty);
            }
            set
            {
                this.SetValue<Nullable<bool>>(EstAccesColonneTVAProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de l'attribut '<see cref="CompteParamSaisie.EstArretColonneTVA"/>'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> EstArretColonneTVA
        {
            get
            {
                return this.GetValue<Nullable<bool>>(EstArretColonneTVAProperty);
            }
            set
            {
                this.SetValue<Nullable<bool>>(EstArretColonneTVAProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de l'attribut '<see cref="CompteParamSaisie.Libelle"/>'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string Libelle
        {
            get
            {
                return this.GetValue<string>(LibelleProperty);
            }
            set
            {
                this.SetValue<string>(LibelleProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de l'attribut '<see cref="CompteParamSaisie.SensSaisieCpt"/>'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public SensSaisieCpt SensSaisieCpt
        {
            get
            {
                return this.GetValue<SensSaisieCpt>(SensSaisieCptProperty);
            }
            set
            {
                this.SetValue<SensSaisieCpt>(SensSaisieCptProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de l'attribut '<see cref="CompteParamSaisie.TVADefautId"/>'.
        /// TVA utilisée pour toutes les TVA vides de l'écriture (Quand le compte ne dispose pas d'une TVA par défaut)
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Guid> TVADefautId
        {
            get
            {
                return this.GetValue<Nullable<Guid>>(TVADefautIdProperty);
            }
            set
            {
                this.SetValue<Nullable<Guid>>(TVADefautIdProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de l'attribut '<see cref="CompteParamSaisie.TypeTauxTVADefautCode"/>'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string TypeTauxTVADefautCode
        {
            get
            {
                return this.GetValue<string>(TypeTauxTVADefautCodeProperty);
            }
            set
            {
                this.SetValue<string>(TypeTauxTVADefautCodeProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de l'attribut '<see cref="CompteParamSaisie.TypeRgltId"/>'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<TypeReglement> TypeRgltId
        {
            get
            {
                return this.GetValue<Nullable<TypeReglement>>(TypeRgltIdProperty);
            }
            set
            {
                this.SetValue<Nullable<TypeReglement>>(TypeRgltIdProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de l'attribut '<see cref="CompteParamSaisie.ModeReglementId"/>'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Guid> ModeReglementId
        {
            get
            {
                return this.GetValue<Nullable<Guid>>(ModeReglementIdProperty);
            }
            set
            {
                this.SetValue<Nullable<Guid>>(ModeReglementIdProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de l'attribut '<see cref="CompteParamSaisie.UniteDelaiApresFinDecadeId"/>'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<UniteDelaiRglt> UniteDelaiApresFinDecadeId
        {
            get
            {
                return this.GetValue<Nullable<UniteDelaiRglt>>(UniteDelaiApresFinDecadeIdProperty);
            }
            set
            {
                this.SetValue<Nullable<UniteDelaiRglt>>(UniteDelaiApresFinDecadeIdProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de l'attribut '<see cref="CompteParamSaisie.UniteDelaiApresDtFactureId"/>'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<UniteDelaiRglt> UniteDelaiApresDtFactureId
        {
            get
            {
                return this.GetValue<Nullable<UniteDelaiRglt>>(UniteDelaiApresDtFactureIdProperty);
            }
            set
            {
                this.SetValue<Nullable<UniteDelaiRglt>>(UniteDelaiApresDtFactureIdProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de l'attribut '<see cref="CompteParamSaisie.CptBanqueRgltId"/>'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<Guid> CptBanqueRgltId
        {
            get
            {
                return this.GetValue<Nullable<Guid>>(CptBanqueRgltIdProperty);
            }
            set
            {
                this.SetValue<Nullable<Guid>>(CptBanqueRgltIdProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de l'attribut '<see cref="CompteParamSaisie.TypeDelaiRgltId"/>'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<TypeDelaiRglt> TypeDelaiRgltId
        {
            get
            {
                return this.GetValue<Nullable<TypeDelaiRglt>>(TypeDelaiRgltIdProperty);
            }
            set
            {
                this.SetValue<Nullable<TypeDelaiRglt>>(TypeDelaiRgltIdProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de l'attribut '<see cref="CompteParamSaisie.DelaiApresDtFacture"/>'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<int> DelaiApresDtFacture
        {
            get
            {
                return this.GetValue<Nullable<int>>(DelaiApresDtFactureProperty);
            }
            set
            {
                this.SetValue<Nullable<int>>(DelaiApresDtFactureProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de l'attribut '<see cref="CompteParamSaisie.DelaiApresFinDecade"/>'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<int> DelaiApresFinDecade
        {
            get
            {
                return this.GetValue<Nullable<int>>(DelaiApresFinDecadeProperty);
            }
            set
            {
                this.SetValue<Nullable<int>>(DelaiApresFinDecadeProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de l'attribut '<see cref="CompteParamSaisie.EstAlimentationAutoListeLibMvt"/>'.
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Nullable<bool> EstAlimentationAutoListeLibMvt
        {
            get
            {
                return this.GetValue<Nullable<bool>>(EstAlimentationAutoListeLibMvtProperty);
            }
            set
            {
                this.SetValue<Nullable<bool>>(EstAlimentationAutoListeLibMvtProperty, value);
            }
        }

        /// <summary>
        /// Obtient ou définit la valeur de la propriété de liste "<see cref="CompteParamSaisie.ListeCompteLibelleMouvement"/>".
        /// </summary>
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public ListView<CompteLibelleMouvementView> ListeCompteLibelleMouvement
        {
            get
            {
                return this.GetValue<ListView<CompteLibelleMouvementView>>(ListeCompteLibelleMouvementProperty);
            }
        }
    }
}
