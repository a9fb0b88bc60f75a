using System;
using System.CodeDom.Compiler;
using Lanlavik.Windows.Data;
using Lanlavik.Windows.Data.PropertyDescription;
using Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.EchangesFichiers;

namespace Lanlavik.Compta.ComptaGenerale.Echanges.Plateforme.ConsultationFichier
{
    public class HistoriqueFichierView : EntityViewBase<HistoriqueFichier>
    {
        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityInstanceProperty<HistoriqueFichier, HistoriqueFichierView> HistoriqueFichierViewInstance;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<HistoriqueFichier, HistoriqueFichierView, Guid> IdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<HistoriqueFichier, HistoriqueFichierView, DateTime?> DateEnvoiProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<HistoriqueFichier, HistoriqueFichierView, int?> DomaineUtilisateurIdProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<HistoriqueFichier, HistoriqueFichierView, string> CodeUtilisateurProperty;

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public readonly static EntityValueProperty<HistoriqueFichier, HistoriqueFichierView, string> NomUtilisateurProperty;

        static HistoriqueFichierView()
        {
            HistoriqueFichierViewInstance = new EntityInstanceProperty<HistoriqueFichier, HistoriqueFichierView>();
            IdProperty = new EntityValueProperty<HistoriqueFichier, HistoriqueFichierView, Guid>("Id");
            DateEnvoiProperty = new EntityValueProperty<HistoriqueFichier, HistoriqueFichierView, DateTime?>("DateEnvoi");
            DomaineUtilisateurIdProperty = new EntityValueProperty<HistoriqueFichier, HistoriqueFichierView, int?>("DomaineUtilisateurId");
            CodeUtilisateurProperty = new EntityValueProperty<HistoriqueFichier, HistoriqueFichierView, string>("CodeUtilisateur");
            NomUtilisateurProperty = new EntityValueProperty<HistoriqueFichier, HistoriqueFichierView, string>("NomUtilisateur");
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public Guid Id
        {
            get
            {
                return this.GetValue<Guid>(IdProperty);
            }
            set
            {
                this.SetValue<Guid>(IdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public DateTime? DateEnvoi
        {
            get
            {
                return this.GetValue<DateTime?>(DateEnvoiProperty);
            }
            set
            {
                this.SetValue<DateTime?>(DateEnvoiProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public int? DomaineUtilisateurId
        {
            get
            {
                return this.GetValue<int?>(DomaineUtilisateurIdProperty);
            }
            set
            {
                this.SetValue<int?>(DomaineUtilisateurIdProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string CodeUtilisateur
        {
            get
            {
                return this.GetValue<string>(CodeUtilisateurProperty);
            }
            set
            {
                this.SetValue<string>(CodeUtilisateurProperty, value);
            }
        }

        [GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
        public string NomUtilisateur
        {
            get
            {
                return this.GetValue<string>(NomUtilisateurProperty);
            }
            set
            {
                this.SetValue<string>(NomUtilisateurProperty, value);
            }
        }
    }
}
