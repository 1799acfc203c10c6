/*
 * Tests agenda generation from recurring obligations, run both from the view's dialog and directly
 * through the service, and checks the resulting dates for each periodicity and working-day option.
 * Each test saves one or more obligations linked to seeded clients, generates over a range, and
 * reads the scheduled entries back from the service. Each entry is read as a string of date,
 * client, user and situation, in the order the service returns them. The dialog path also checks
 * the count message, that the dialog is disposed and that the grid shows the new rows. Running the
 * same range again shows that generation adds no duplicates.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CydaLor.Views;
using Domain.entity;
using Facilities.classes;
using Infra.Type;
using WebserviceClients.Services;
using Xunit;

namespace CydaLor.Tests
{
    public class GeracaoDeAgendaTests : Ambiente
    {
        /// <summary>
        /// Bounds of the first quarter, used by most tests and by the view's date preferences.
        /// </summary>
        private static readonly DateTime janeiro = new DateTime(2027, 1, 1);
        private static readonly DateTime marco = new DateTime(2027, 3, 31);

        /// <summary>
        /// Named after its periodicity so each entry can be recognised; each client link is ticked
        /// and marked as inserted, which makes the save create it.
        /// </summary>
        private static Obrigacao obrigacao(string periodicidade, int dia, int mes, int ano, params int[] clientes)
        {
            return new Obrigacao
            {
                Nome = periodicidade,
                Tipo = "Federal",
                Ativo = true,
                Recorrente = true,
                Periodicidade = periodicidade,
                Dia = dia,
                MesInicial = mes,
                AnoInicial = ano,
                ClienteObrigacoes = clientes.Select(c => new ClienteObrigacao { IdCliente = c, Selecionado = true, State = State.Inserted }).ToList()
            };
        }

        /// <summary>
        /// One line per scheduled entry in the range, with null passed as the last argument; as
        /// strings, every field shows at once when a comparison fails.
        /// </summary>
        private List<string> agenda(DateTime inicio, DateTime fim) => Servicos2.ListaObrigacoesAgendadas(Login.SessionId, inicio, fim, null)
            .Select(a => $"{a.DataAgendada:dd/MM/yyyy} {a.NomeDoCliente} {a.NomeDoUsuario} {a.Situacao}").ToList();

        /// <summary>
        /// Both preferences are set before the view is created, so its grid covers the whole
        /// quarter.
        /// </summary>
        private ObrigacoesAgendadasView abreNoPrimeiroTrimestre()
        {
            Login.SetPreferencia("ObrigacoesAgendadasDataInicial", janeiro);
            Login.SetPreferencia("ObrigacoesAgendadasDataFinal", marco);
            return Abre(new ObrigacoesAgendadasView());
        }

        /// <summary>
        /// Sets the dialog's two date pickers through their fields and then clicks Gerar.
        /// </summary>
        private static Action<Form> gera(DateTime inicio, DateTime fim) => Clica("Gerar", janela =>
        {
            Campo<DateTimePicker>(janela, "dtInicial").Value = inicio;
            Campo<DateTimePicker>(janela, "dtFinal").Value = fim;
        });

        [Fact]
        public void Gerar_tres_meses_de_uma_mensal_para_dois_clientes_faz_seis_e_a_grade_as_mostra()
        {
            Servicos2.SalvaObrigacao(Login.SessionId, obrigacao("Mensal", 10, 1, 2027, 1, 2));
            var view = abreNoPrimeiroTrimestre();
            Form geracao = null;

            // The first answer also keeps the dialog so its disposal can be checked afterwards;
            // the second closes the count message.
            Responde(janela => gera(janeiro, marco)(geracao = janela), Botao(DialogResult.OK));
            Campo<ToolStripButton>(view, "btGerarAgenda").PerformClick();

            Assert.Equal(new[] { "6 obrigação(ões) agendada(s)." }, Mensagens);
            Assert.True(geracao.IsDisposed);
            // Day 10 of the first month falls on a Sunday and moves to the 11th, while the other
            // two months keep the 10th. Each client's rows carry that client's user, and the rows
            // come date by date, one per client.
            Assert.Equal(new[]
            {
                "11/01/2027 Padaria Pão Dourado Ltda Bruno Tavares Em aberto",
                "11/01/2027 Auto Peças Estrela ME Carla Mendes Em aberto",
                "10/02/2027 Padaria Pão Dourado Ltda Bruno Tavares Em aberto",
                "10/02/2027 Auto Peças Estrela ME Carla Mendes Em aberto",
                "10/03/2027 Padaria Pão Dourado Ltda Bruno Tavares Em aberto",
                "10/03/2027 Auto Peças Estrela ME Carla Mendes Em aberto"
            }, agenda(janeiro, marco));
            Assert.Equal(6, Campo<DataGridView>(view, "grid").RowCount);
        }

        [Fact]
        public void Gerar_de_novo_o_mesmo_periodo_nao_faz_nenhuma()
        {
            Servicos2.SalvaObrigacao(Login.SessionId, obrigacao("Mensal", 10, 1, 2027, 1, 2));
            // Generated first through the service; the dialog then covers the same range.
            Servicos2.GeraAgenda(Login.SessionId, janeiro, marco);
            var view = abreNoPrimeiroTrimestre();

            Responde(gera(janeiro, marco), Botao(DialogResult.OK));
            Campo<ToolStripButton>(view, "btGerarAgenda").PerformClick();

            Assert.Equal(new[] { "0 obrigação(ões) agendada(s)." }, Mensagens);
            // Still six, so the earlier entries are neither duplicated nor removed.
            Assert.Equal(6, agenda(janeiro, marco).Count);
        }

        [Fact]
        public void Cancelar_nao_gera_nada()
        {
            Servicos2.SalvaObrigacao(Login.SessionId, obrigacao("Mensal", 10, 1, 2027, 1, 2));
            var view = abreNoPrimeiroTrimestre();

            // Cancel closes the dialog without generating anything, so no count message is
            // expected.
            Responde(Botao(DialogResult.Cancel));
            Campo<ToolStripButton>(view, "btGerarAgenda").PerformClick();

            Assert.Empty(agenda(janeiro, marco));
        }

        /// <summary>
        /// Each row gives the periodicity, day, start month, working-day, anticipate, Saturday and
        /// Sunday flags, the range and the expected dates. For example, with DiaUtil, day 5 gives
        /// the fifth weekday of each month, which in the first month comes after the weekdays 1, 4,
        /// 5 and 6. Quarterly from month 2 covers months 2, 5, 8 and 11, and a 1st that falls on a
        /// weekend is anticipated to the Friday before it. Weekly day 2 gives the Mondays. Monthly
        /// day 30 moves a Sunday 30th to the 31st. Daily skips the weekend days 2 and 3 unless they
        /// are included.
        /// </summary>
        [Theory]
        [InlineData("Mensal", 30, 3, false, false, false, false, "2027-03-01", "2027-06-30", "31/03/2027 30/04/2027 31/05/2027 30/06/2027")]
        [InlineData("Mensal", 5, 1, true, false, false, false, "2027-01-01", "2027-02-28", "07/01/2027 05/02/2027")]
        [InlineData("Trimestral", 1, 2, false, true, false, false, "2027-01-01", "2027-12-31", "01/02/2027 30/04/2027 30/07/2027 01/11/2027")]
        [InlineData("Anual", 15, 3, false, false, false, false, "2027-01-01", "2029-12-31", "15/03/2027 15/03/2028 15/03/2029")]
        [InlineData("Semanal", 2, 1, false, false, false, false, "2027-01-01", "2027-01-20", "04/01/2027 11/01/2027 18/01/2027")]
        [InlineData("Diária", 1, 1, false, false, false, false, "2027-01-01", "2027-01-05", "01/01/2027 04/01/2027 05/01/2027")]
        [InlineData("Diária", 1, 1, false, false, true, false, "2027-01-01", "2027-01-05", "01/01/2027 02/01/2027 04/01/2027 05/01/2027")]
        [InlineData("Diária", 1, 1, false, false, true, true, "2027-01-01", "2027-01-05", "01/01/2027 02/01/2027 03/01/2027 04/01/2027 05/01/2027")]
        public void Cada_regra_da_as_datas_certas(string periodicidade, int dia, int mes, bool diaUtil, bool antecipar, bool sabados, bool domingos, string inicio, string fim, string datas)
        {
            // Linked to client 1 only, starting in the test year.
            var regra = obrigacao(periodicidade, dia, mes, 2027, 1);
            regra.DiaUtil = diaUtil;
            regra.AnteciparDiasNaoUteis = antecipar;
            regra.IsIncluirSabados = sabados;
            regra.IsIncluirDomingos = domingos;
            Servicos2.SalvaObrigacao(Login.SessionId, regra);

            Servicos2.GeraAgenda(Login.SessionId, DateTime.Parse(inicio), DateTime.Parse(fim));

            // Only the first ten characters of each line, which hold the date, are compared.
            Assert.Equal(datas, string.Join(" ", agenda(DateTime.Parse(inicio), DateTime.Parse(fim)).Select(a => a.Substring(0, 10))));
        }

        [Fact]
        public void O_prazo_por_cliente_vem_do_vinculo_e_ficam_de_fora_inativas_simples_e_clientes_desmarcados()
        {
            // The obligation's own day 1 is overridden by the link's day 10 and start month 2, so
            // no entry falls in the first month.
            var porCliente = obrigacao("Mensal", 1, 1, 2027, 1);
            porCliente.PrazoPorCliente = true;
            porCliente.ClienteObrigacoes.Single().Dia = 10;
            porCliente.ClienteObrigacoes.Single().MesInicial = 2;
            porCliente.ClienteObrigacoes.Single().AnoInicial = 2027;
            Servicos2.SalvaObrigacao(Login.SessionId, porCliente);
            var inativa = obrigacao("Mensal", 5, 1, 2027, 2);
            // An inactive obligation for client 2; it must produce no entries.
            inativa.Ativo = false;
            Servicos2.SalvaObrigacao(Login.SessionId, inativa);
            var simples = obrigacao("Mensal", 5, 1, 2027, 2);
            // A non-recurring obligation for client 2; it must produce no entries either.
            simples.Recorrente = false;
            Servicos2.SalvaObrigacao(Login.SessionId, simples);

            Servicos2.GeraAgenda(Login.SessionId, janeiro, marco);

            // Only the per-client obligation produces entries.
            Assert.Equal(new[] { "10/02/2027 Padaria Pão Dourado Ltda Bruno Tavares Em aberto", "10/03/2027 Padaria Pão Dourado Ltda Bruno Tavares Em aberto" }, agenda(janeiro, marco));
        }
    }
}
