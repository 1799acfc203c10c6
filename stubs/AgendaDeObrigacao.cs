// Part of the web service stand-in (see Servicos2): the dates on which a recurrent obligation
// falls for one client inside a period.
using System;
using System.Collections.Generic;
using System.Linq;
using Domain.entity;
using static Constants.Constants;

namespace WebserviceClients.Services
{
    public static class AgendaDeObrigacao
    {
        /// <summary>
        /// The start day, month and year come from the client's link when the deadline is per client,
        /// else from the obligation; a link missing any of them gives no date.
        /// </summary>
        public static IEnumerable<DateTime> Datas(Obrigacao obrigacao, ClienteObrigacao vinculo, DateTime inicio, DateTime fim)
        {
            int? dia = obrigacao.PrazoPorCliente ? vinculo.Dia : obrigacao.Dia;
            int? mes = obrigacao.PrazoPorCliente ? vinculo.MesInicial : obrigacao.MesInicial;
            int? ano = obrigacao.PrazoPorCliente ? vinculo.AnoInicial : obrigacao.AnoInicial;
            if (dia == null || mes < 1 || mes > 12 || ano < 1 || ano > 9998)
            {
                return Enumerable.Empty<DateTime>();
            }

            var comeco = new DateTime(ano.Value, mes.Value, 1);
            return datas(obrigacao, Math.Max(dia.Value, 1), comeco, fim).Where(d => d >= inicio && d <= fim).Distinct();
        }

        private static IEnumerable<DateTime> datas(Obrigacao obrigacao, int dia, DateTime comeco, DateTime fim)
        {
            if (PeriodicidadeDeObrigacao.PeriodicidadesDeIncrementoMensal.Contains(obrigacao.Periodicidade))
            {
                int meses = PeriodicidadeDeObrigacao.PeriodicidadesDeIncrementoMensal[obrigacao.Periodicidade].First();
                for (DateTime mes = comeco; mes <= fim.AddDays(2); mes = mes.AddMonths(meses))
                {
                    yield return obrigacao.DiaUtil ? diaUtil(mes, dia) : ajusta(obrigacao, diaFixo(mes, dia));
                }
            }
            else if (obrigacao.Periodicidade == "Semanal")
            {
                for (DateTime data = diaFixo(comeco, dia); data <= fim.AddDays(2); data = data.AddDays(7))
                {
                    yield return ajusta(obrigacao, data);
                }
            }
            else if (obrigacao.Periodicidade == "Diária")
            {
                for (DateTime data = diaFixo(comeco, dia); data <= fim; data = data.AddDays(1))
                {
                    if ((data.DayOfWeek != DayOfWeek.Saturday || obrigacao.IsIncluirSabados)
                        && (data.DayOfWeek != DayOfWeek.Sunday || obrigacao.IsIncluirDomingos))
                    {
                        yield return data;
                    }
                }
            }
        }

        /// <summary>
        /// Day 30, or a day past the month's end, stands for the month's last day.
        /// </summary>
        private static DateTime diaFixo(DateTime mes, int dia)
        {
            int ultimo = DateTime.DaysInMonth(mes.Year, mes.Month);
            return new DateTime(mes.Year, mes.Month, dia >= 30 || dia > ultimo ? ultimo : dia);
        }

        /// <summary>
        /// The dia-th day from Monday to Friday of the month, or its last such day.
        /// </summary>
        private static DateTime diaUtil(DateTime mes, int dia)
        {
            var uteis = Enumerable.Range(1, DateTime.DaysInMonth(mes.Year, mes.Month))
                .Select(d => new DateTime(mes.Year, mes.Month, d))
                .Where(d => d.DayOfWeek != DayOfWeek.Saturday && d.DayOfWeek != DayOfWeek.Sunday).ToList();
            return uteis[Math.Min(dia, uteis.Count) - 1];
        }

        /// <summary>
        /// A date on a weekend moves back to Friday when the obligation anticipates, else forward to Monday.
        /// </summary>
        private static DateTime ajusta(Obrigacao obrigacao, DateTime data)
        {
            switch (data.DayOfWeek)
            {
                case DayOfWeek.Saturday:
                    return data.AddDays(obrigacao.AnteciparDiasNaoUteis ? -1 : 2);
                case DayOfWeek.Sunday:
                    return data.AddDays(obrigacao.AnteciparDiasNaoUteis ? -2 : 1);
                default:
                    return data;
            }
        }
    }
}
