/*
 * Prepares data for the journal entry progress view. It builds one progress row per journal, keyed
 * only by the journal's Id. It also splits a date range into month-aligned intervals.
 */
using Lanlavik.Compta.ComptaGenerale.ComptaGenerale.ParametresGeneraux.Journaux;
using Lanlavik.Compta.ComptaGenerale.Common;
using System;
using System.Collections.Generic;

namespace Lanlavik.Compta.ComptaGenerale.ComptaGenerale.Consultations.Journaux
{
	public static class ConsultationAvancementSaisieJnlRules
	{
		public static List<ConsultationAvancementSaisieJnl> ListeJnlVersListeConsultationAvancementSaisieJnl(List<Journal> listeJnl)
		{
			List<ConsultationAvancementSaisieJnl> list = new List<ConsultationAvancementSaisieJnl>();
			// A null journal list yields an empty list, not null.
			bool flag = listeJnl != null;
			if (flag)
			{
				foreach (Journal journal in listeJnl)
				{
					ConsultationAvancementSaisieJnl item = new ConsultationAvancementSaisieJnl
					{
						JnlId = journal.Id
					};
					list.Add(item);
				}
			}
			return list;
		}

		public static List<IntervalDate> ObtenirListeDateDebutEtDateDeFin(DateTime dateDebut, DateTime dateFin)
		{
			List<IntervalDate> list = new List<IntervalDate>();
			IntervalDate dateDebutEtFin = new IntervalDate();
			IntervalDate intervalDate = new IntervalDate();
			bool flag = false;
			int num = 0;
			// Whole-month gap between the two dates, ignoring days. A start on the 15th and an end
			// on the 10th two months later gives 2.
			int num2 = (dateFin.Year - dateDebut.Year) * 12 + (dateFin.Month - dateDebut.Month);
			// Above 23 the gap is capped, so at most 24 intervals are produced: the first partial
			// month, the next 22 months, then dateFin's month, with the months in between skipped.
			bool flag2 = num2 > 23;
			if (flag2)
			{
				num2 = 23;
			}
			else
			{
				bool flag3 = num2.Equals(0);
				if (flag3)
				{
					list.Add(new IntervalDate
					{
						DateDebut = dateDebut,
						DateFin = dateFin
					});
					return list;
				}
			}
			dateDebutEtFin.DateDebut = dateDebut;
			dateDebutEtFin.DateFin = DateTimeHelper.GetLastDayOfMonthDate(new DateTime?(dateDebut)).Value;
			list.Add(dateDebutEtFin);
			// intervalDate tracks the first day of the month being filled. For the example above,
			// the loop adds the following month starting on its 1st, then stops at num = 2 with an
			// interval from the 1st to the 10th of dateFin's month.
			intervalDate.DateDebut = new DateTime(dateDebut.Year, dateDebut.Month, 1);
			while (!flag)
			{
				num++;
				bool flag4 = num == num2;
				if (flag4)
				{
					// The last interval ends on dateFin's day, with its time of day dropped.
					list.Add(new IntervalDate
					{
						DateDebut = new DateTime(dateFin.Year, dateFin.Month, 1),
						DateFin = new DateTime(dateFin.Year, dateFin.Month, dateFin.Day)
					});
					flag = true;
				}
				else
				{
					intervalDate.DateDebut = intervalDate.DateDebut.AddMonths(1);
					intervalDate.DateFin = DateTimeHelper.GetLastDayOfMonthDate(new DateTime?(intervalDate.DateDebut)).Value;
					list.Add(new IntervalDate
					{
						DateDebut = intervalDate.DateDebut,
						DateFin = intervalDate.DateFin
					});
				}
			}
			return list;
		}
	}
}
