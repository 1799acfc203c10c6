/*
 * Fixed lists of the obligation periodicities and situations, used as choice values; the
 * periodicities that advance by whole months are also mapped to the length of their step in
 * months.
 */
using System.Collections.Generic;
using System.Linq;

namespace Constants
{
    public static class Constants
    {
        public static class PeriodicidadeDeObrigacao
        {
            /// <summary>
            /// Ordered from shortest to longest period; only the last five appear in the monthly
            /// lookup below, so "Diária" and "Semanal" look up to an empty sequence rather than
            /// throwing.
            /// </summary>
            public static readonly List<string> Periodicidades = new List<string> { "Diária", "Semanal", "Mensal", "Bimestral", "Trimestral", "Semestral", "Anual" };

            /// <summary>
            /// Each periodicity that steps by whole months, with the number of months of its step.
            /// </summary>
            public static readonly ILookup<string, int> PeriodicidadesDeIncrementoMensal = new Dictionary<string, int>
            {
                { "Mensal", 1 },
                { "Bimestral", 2 },
                { "Trimestral", 3 },
                { "Semestral", 6 },
                { "Anual", 12 }
            }.ToLookup(p => p.Key, p => p.Value);
        }

        public static class SituacaoDeObrigacao
        {
            public static readonly List<string> Situacoes = new List<string> { "Em aberto", "Concluída", "Cancelada", "Sem movimento", "Sem débito" };
        }
    }
}
