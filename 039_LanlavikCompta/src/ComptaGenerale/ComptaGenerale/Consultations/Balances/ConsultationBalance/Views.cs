namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance
{
	using System;
	#region Header usings
	using System.Windows;
	using System.Windows.Controls;
	using Lanlavik.Windows.Data;
	using System.CodeDom.Compiler;
	using Lanlavik.Windows;
	using Lanlavik.Windows.Data.PropertyDescription;
	using Lanlavik;

	#endregion

	public class CptPerioVisaView : EntityViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.CptPerioVisa>
	{
		#region Entity Properties
	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.CptPerioVisa, CptPerioVisaView> CptPerioVisaViewInstance = new EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.CptPerioVisa, CptPerioVisaView>();

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly EntityValueProperty< Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.CptPerioVisa, CptPerioVisaView, System.Guid > CompteIdProperty = new EntityValueProperty< Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.CptPerioVisa, CptPerioVisaView, System.Guid >( "CompteId" );
	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public System.Guid CompteId
	{
		get
		{
			return GetValue<System.Guid>(CompteIdProperty);
		}
		set
		{
			SetValue<System.Guid>(CompteIdProperty, value);
		}
	}

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly EntityValueProperty< Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.CptPerioVisa, CptPerioVisaView, System.Nullable<int> > DomaineIdProperty = new EntityValueProperty< Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.CptPerioVisa, CptPerioVisaView, System.Nullable<int> >( "DomaineId" );
	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public System.Nullable<int> DomaineId
	{
		get
		{
			return GetValue<System.Nullable<int>>(DomaineIdProperty);
		}
		set
		{
			SetValue<System.Nullable<int>>(DomaineIdProperty, value);
		}
	}

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly EntityValueProperty< Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.CptPerioVisa, CptPerioVisaView, System.Nullable<System.DateTime> > DtPoseVisaProperty = new EntityValueProperty< Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.CptPerioVisa, CptPerioVisaView, System.Nullable<System.DateTime> >( "DtPoseVisa" );
	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public System.Nullable<System.DateTime> DtPoseVisa
	{
		get
		{
			return GetValue<System.Nullable<System.DateTime>>(DtPoseVisaProperty);
		}
		set
		{
			SetValue<System.Nullable<System.DateTime>>(DtPoseVisaProperty, value);
		}
	}

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly EntityValueProperty< Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.CptPerioVisa, CptPerioVisaView, System.Nullable<System.DateTime> > DtRetraitVisaProperty = new EntityValueProperty< Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.CptPerioVisa, CptPerioVisaView, System.Nullable<System.DateTime> >( "DtRetraitVisa" );
	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public System.Nullable<System.DateTime> DtRetraitVisa
	{
		get
		{
			return GetValue<System.Nullable<System.DateTime>>(DtRetraitVisaProperty);
		}
		set
		{
			SetValue<System.Nullable<System.DateTime>>(DtRetraitVisaProperty, value);
		}
	}

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly EntityValueProperty< Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.CptPerioVisa, CptPerioVisaView, System.Guid > DossierIdProperty = new EntityValueProperty< Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.CptPerioVisa, CptPerioVisaView, System.Guid >( "DossierId" );
	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public System.Guid DossierId
	{
		get
		{
			return GetValue<System.Guid>(DossierIdProperty);
		}
		set
		{
			SetValue<System.Guid>(DossierIdProperty, value);
		}
	}

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly EntityValueProperty< Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.CptPerioVisa, CptPerioVisaView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.EtatVisa > EtatVisaProperty = new EntityValueProperty< Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.CptPerioVisa, CptPerioVisaView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.EtatVisa >( "EtatVisa" );
	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.EtatVisa EtatVisa
	{
		get
		{
			return GetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.EtatVisa>(EtatVisaProperty);
		}
		set
		{
			SetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.EtatVisa>(EtatVisaProperty, value);
		}
	}

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly EntityValueProperty< Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.CptPerioVisa, CptPerioVisaView, System.Guid > IdProperty = new EntityValueProperty< Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.CptPerioVisa, CptPerioVisaView, System.Guid >( "Id" );
	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public System.Guid Id
	{
		get
		{
			return GetValue<System.Guid>(IdProperty);
		}
		set
		{
			SetValue<System.Guid>(IdProperty, value);
		}
	}

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly EntityValueProperty< Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.CptPerioVisa, CptPerioVisaView, System.Guid > PeriodeIdProperty = new EntityValueProperty< Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.CptPerioVisa, CptPerioVisaView, System.Guid >( "PeriodeId" );
	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public System.Guid PeriodeId
	{
		get
		{
			return GetValue<System.Guid>(PeriodeIdProperty);
		}
		set
		{
			SetValue<System.Guid>(PeriodeIdProperty, value);
		}
	}

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly EntityValueProperty< Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.CptPerioVisa, CptPerioVisaView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.TypeVisa > TypeVisaProperty = new EntityValueProperty< Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.CptPerioVisa, CptPerioVisaView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.TypeVisa >( "TypeVisa" );
	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.TypeVisa TypeVisa
	{
		get
		{
			return GetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.TypeVisa>(TypeVisaProperty);
		}
		set
		{
			SetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.TypeVisa>(TypeVisaProperty, value);
		}
	}

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly EntityValueProperty< Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.CptPerioVisa, CptPerioVisaView, string > UtilisateurPoseVisaProperty = new EntityValueProperty< Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.CptPerioVisa, CptPerioVisaView, string >( "UtilisateurPoseVisa" );
	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public string UtilisateurPoseVisa
	{
		get
		{
			return GetValue<string>(UtilisateurPoseVisaProperty);
		}
		set
		{
			SetValue<string>(UtilisateurPoseVisaProperty, value);
		}
	}

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly EntityValueProperty< Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.CptPerioVisa, CptPerioVisaView, string > UtilisateurRetraitVisaProperty = new EntityValueProperty< Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.CptPerioVisa, CptPerioVisaView, string >( "UtilisateurRetraitVisa" );
	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public string UtilisateurRetraitVisa
	{
		get
		{
			return GetValue<string>(UtilisateurRetraitVisaProperty);
		}
		set
		{
			SetValue<string>(UtilisateurRetraitVisaProperty, value);
		}
	}

	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public static readonly EntityValueProperty< Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.CptPerioVisa, CptPerioVisaView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.OrigineVisa > OrigineVisaProperty = new EntityValueProperty< Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.CptPerioVisa, CptPerioVisaView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.OrigineVisa >( "OrigineVisa" );
	[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
	public Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.OrigineVisa OrigineVisa
	{
		get
		{
			return GetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.OrigineVisa>(OrigineVisaProperty);
		}
		set
		{
			SetValue<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Revisions.Enumerations.OrigineVisa>(OrigineVisaProperty, value);
		}
	}
		#endregion
	}

public partial class ConsultationBalanceUIView : EntityViewBase<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.ConsultationBalanceUI>
{
	#region Entity Properties
[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
public static readonly EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.ConsultationBalanceUI, ConsultationBalanceUIView> ConsultationBalanceUIViewInstance = new EntityInstanceProperty<Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.ConsultationBalanceUI, ConsultationBalanceUIView>();

[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
public static readonly EntityValueProperty< Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.ConsultationBalanceUI, ConsultationBalanceUIView, System.Guid > KeyProperty = new EntityValueProperty< Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.ConsultationBalanceUI, ConsultationBalanceUIView, System.Guid >( "Key" );
[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
public System.Guid Key
{
	get
	{
		return GetValue<System.Guid>(KeyProperty);
	}
	set
	{
		SetValue<System.Guid>(KeyProperty, value);
	}
}

[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
public static readonly EntityReferenceProperty< Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.ConsultationBalanceUI, ConsultationBalanceUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.ResultatConsultationBalanceUI, ResultatConsultationBalanceUIView > ResultatsProperty = new EntityReferenceProperty< Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.ConsultationBalanceUI, ConsultationBalanceUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.ResultatConsultationBalanceUI, ResultatConsultationBalanceUIView >( "Resultats" );
[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
public ResultatConsultationBalanceUIView Resultats
{
	get
	{
		return GetValue<ResultatConsultationBalanceUIView>(ResultatsProperty);
	}
}

[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
public static readonly EntityListProperty< Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.ConsultationBalanceUI, ConsultationBalanceUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI, CompteConsultationBalanceUIView > ComptesProperty = new EntityListProperty< Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.ConsultationBalanceUI, ConsultationBalanceUIView, Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Balances.ConsultationBalance.CompteConsultationBalanceUI, CompteConsultationBalanceUIView >( "Comptes" );
[GeneratedCode("Lanlavik.Build.Core.CodeGeneration.EntityViewCodeDomGenerator", "12.33.0.0")]
public ListView<CompteConsultationBalanceUIView> Comptes
{
	get
	{
		return GetValue<ListView<CompteConsultationBalanceUIView>>(ComptesProperty);
	}
}
	#endregion
}
}
