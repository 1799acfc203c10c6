/*
 * Drives the scheduled-obligations screen by calling its private handlers and reading its controls
 * by name through the helpers inherited from Ambiente, then checks the grid rows, the period
 * label, the toolbar buttons and the message texts against entries written beforehand with Agenda.
 * Answers to dialogs are queued with Responde before the call that opens them, and the texts shown
 * are then compared through Mensagens.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CydaLor.Views;
using Facilities.classes;
using WebserviceClients.Services;
using Xunit;

namespace CydaLor.Tests
{
    public class AgendaTests : Ambiente
    {
        private ObrigacoesAgendadasView view;

        /// <summary>
        /// Looked up on each use, so it always reads the grid of whichever view the field holds at
        /// that moment.
        /// </summary>
        private DataGridView grid => Campo<DataGridView>(view, "grid");

        /// <summary>
        /// Reads the obligation name in each row in display order, so one assertion checks both
        /// which rows are shown and how they are ordered.
        /// </summary>
        private string[] nomes => grid.Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["NomeDaObrigacao"].Value).ToArray();

        [Fact]
        public void Abre_com_as_obrigacoes_do_periodo_de_todos_os_usuarios_com_a_permissao_390()
        {
            Agenda(DateTime.Today, 2, "DCTF");
            Agenda(DateTime.Today.AddDays(10), 3, "GIA");
            // The screen opens on a period from today to one month ahead, as the label assertion
            // shows, so the entry 40 days out stays off the grid.
            Agenda(DateTime.Today.AddDays(40), 2, "RAIS");

            view = Abre(new ObrigacoesAgendadasView());

            Assert.Equal(new[] { "DCTF", "GIA" }, nomes);
            Assert.Equal($"De {DateTime.Today:dd/MM/yyyy} a {DateTime.Today.AddMonths(1):dd/MM/yyyy}", Campo<Label>(view, "lbDescricaoDoPeriodo").Text);
            Assert.Equal("Dias\nFaltantes", grid.Columns["DiasFaltantes"].HeaderText);
            // Row 1 is GIA, scheduled 10 days from today, so its days-left cell reads 10.
            Assert.Equal(10, grid.Rows[1].Cells["DiasFaltantes"].Value);
            Assert.True(new[] { "btGerarAgenda", "btIncluir", "btAlterar", "btExcluir" }.All(b => Campo<ToolStripButton>(view, b).Enabled));
            // The grid's bottom edge has to fall inside its parent's client area, so the layout
            // keeps it fully visible.
            Assert.InRange(grid.Bottom, 0, grid.Parent.ClientSize.Height);
        }

        [Fact]
        public void Sem_a_permissao_390_lista_so_as_do_usuario_e_os_botoes_seguem_as_permissoes()
        {
            Agenda(DateTime.Today, 2, "DCTF");
            Agenda(DateTime.Today, 3, "GIA");
            // Signs in again with another login before the view opens, so the view loads with that
            // user's session; only the DCTF entry is expected.
            Login.Autentica("bruno");

            view = Abre(new ObrigacoesAgendadasView());

            Assert.Equal(new[] { "DCTF" }, nomes);
            Assert.False(Campo<ToolStripButton>(view, "btGerarAgenda").Enabled);
            Assert.True(Campo<ToolStripButton>(view, "btIncluir").Enabled);
            Assert.True(Campo<ToolStripButton>(view, "btAlterar").Enabled);
            Assert.False(Campo<ToolStripButton>(view, "btExcluir").Enabled);
        }

        [Fact]
        public void F5_recarrega_do_servico()
        {
            view = Abre(new ObrigacoesAgendadasView());
            // The entry is written after the view has loaded, so it can appear only once F5
            // fetches the data again.
            Agenda(DateTime.Today, 2, "DCTF");

            Chama(view, "view_KeyDown", view, new KeyEventArgs(Keys.F5));

            Assert.Equal(new[] { "DCTF" }, nomes);
        }

        [Fact]
        public void Localizar_filtra_depois_da_pausa_e_vazio_mostra_todas()
        {
            Agenda(DateTime.Today, 2, "DCTF");
            Agenda(DateTime.Today, 3, "GIA", idCliente: 3);
            view = Abre(new ObrigacoesAgendadasView());
            var tbLocalizar = Campo<TextBox>(view, "tbLocalizar");

            tbLocalizar.Text = "marta";
            // Typing alone does not filter: both rows stay until the timer tick runs the search.
            Assert.Equal(2, grid.RowCount);
            Chama(view, "timer_Tick", view, EventArgs.Empty);
            // The text matches only the entry made with client 3.
            Assert.Equal(new[] { "GIA" }, nomes);

            tbLocalizar.Text = "";
            Chama(view, "timer_Tick", view, EventArgs.Empty);
            Assert.Equal(new[] { "DCTF", "GIA" }, nomes);
        }

        [Fact]
        public void Clicar_no_cabecalho_ordena_e_de_novo_inverte()
        {
            Agenda(DateTime.Today, 2, "GIA");
            Agenda(DateTime.Today.AddDays(1), 2, "DCTF");
            Agenda(DateTime.Today.AddDays(2), 2, "RAIS");
            view = Abre(new ObrigacoesAgendadasView());
            // A row index of -1 makes this a header click; the same arguments are reused so the
            // second click hits the same column and reverses the order.
            var clique = new DataGridViewCellMouseEventArgs(grid.Columns["NomeDaObrigacao"].Index, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));

            Chama(view, "grid_ColumnHeaderMouseClick", grid, clique);
            Assert.Equal(new[] { "DCTF", "GIA", "RAIS" }, nomes);

            Chama(view, "grid_ColumnHeaderMouseClick", grid, clique);
            Assert.Equal(new[] { "RAIS", "GIA", "DCTF" }, nomes);
        }

        [Fact]
        public void Excluir_confirma_e_apaga_no_servico_e_na_grade()
        {
            Agenda(DateTime.Today, 2, "DCTF");
            Agenda(DateTime.Today, 2, "GIA");
            view = Abre(new ObrigacoesAgendadasView());
            DataGridFacilities.SelectRow(grid, 0);

            Responde(Botao(DialogResult.Yes));
            Campo<ToolStripButton>(view, "btExcluir").PerformClick();

            Assert.Equal(new[] { "Confirma exclusão?" }, Mensagens);
            Assert.Equal(new[] { "GIA" }, nomes);
            // Setting and then clearing the filter rebuilds the rows from the list the view holds,
            // which shows the deleted entry is gone from that list as well as from the grid.
            Campo<TextBox>(view, "tbLocalizar").Text = "x";
            Chama(view, "timer_Tick", view, EventArgs.Empty);
            Campo<TextBox>(view, "tbLocalizar").Text = "";
            Chama(view, "timer_Tick", view, EventArgs.Empty);
            Assert.Equal(new[] { "GIA" }, nomes);
            // The service itself no longer returns the deleted entry for today.
            Assert.Equal(new[] { "GIA" }, Servicos2.ListaObrigacoesAgendadas(Login.SessionId, DateTime.Today, DateTime.Today, null).Select(o => o.Nome));
        }

        [Fact]
        public void Excluir_sem_linha_selecionada_avisa_e_nao_apaga()
        {
            Agenda(DateTime.Today, 2, "DCTF");
            view = Abre(new ObrigacoesAgendadasView());
            grid.ClearSelection();

            // With no row selected, a warning appears instead of the confirmation, and OK closes
            // it.
            Responde(Botao(DialogResult.OK));
            Campo<ToolStripButton>(view, "btExcluir").PerformClick();

            Assert.Equal(new[] { "Nenhum registro selecionado!" }, Mensagens);
            Assert.Single(Servicos2.ListaObrigacoesAgendadas(Login.SessionId, DateTime.Today, DateTime.Today, null));
        }

        [Fact]
        public void O_periodo_escolhido_recarrega_e_volta_quando_a_tela_reabre()
        {
            Agenda(DateTime.Today.AddDays(60), 2, "RAIS");
            view = Abre(new ObrigacoesAgendadasView());

            // The period dialog gets its end date moved to 90 days ahead and is confirmed, which
            // brings the entry 60 days out into range.
            Responde(Clica("OK", janela => Campo<DateTimePicker>(janela, "dtFinal").Value = DateTime.Today.AddDays(90)));
            Chama(view, "lbDescricaoDoPeriodo_Click", view, EventArgs.Empty);

            Assert.Equal(new[] { "RAIS" }, nomes);
            Assert.EndsWith(DateTime.Today.AddDays(90).ToString("dd/MM/yyyy"), Campo<Label>(view, "lbDescricaoDoPeriodo").Text);
            view.Close();
            // A fresh view has to come up with the chosen period, so that period outlives the view
            // that set it.
            view = Abre(new ObrigacoesAgendadasView());
            Assert.Equal(new[] { "RAIS" }, nomes);
            Assert.EndsWith(DateTime.Today.AddDays(90).ToString("dd/MM/yyyy"), Campo<Label>(view, "lbDescricaoDoPeriodo").Text);
        }

        [Fact]
        public void O_periodo_recusa_fim_antes_do_inicio_e_mais_de_730_dias()
        {
            view = Abre(new ObrigacoesAgendadasView());
            string descricao = Campo<Label>(view, "lbDescricaoDoPeriodo").Text;
            Form periodo = null;

            // Answers in order: an end date before today, OK on that error, an end date 731 days
            // ahead, OK on the second error, then Cancel, which leaves the period as it was.
            Responde(
                Clica("OK", janela => Campo<DateTimePicker>(periodo = janela, "dtFinal").Value = DateTime.Today.AddDays(-1)),
                Botao(DialogResult.OK),
                Clica("OK", janela => Campo<DateTimePicker>(janela, "dtFinal").Value = DateTime.Today.AddDays(731)),
                Botao(DialogResult.OK),
                Botao(DialogResult.Cancel));
            Chama(view, "lbDescricaoDoPeriodo_Click", view, EventArgs.Empty);

            Assert.Equal(new[] { "A data final é anterior à data inicial!", "O período não pode ultrapassar 730 dias!" }, Mensagens);
            Assert.Equal(descricao, Campo<Label>(view, "lbDescricaoDoPeriodo").Text);

            // Left undisposed, the dialog keeps its message boxes, whose finalizers then lay out its
            // disposed date pickers and end the program under Mono.
            Assert.True(periodo.IsDisposed);
        }

        [Fact]
        public void Esc_fecha_a_tela()
        {
            view = Abre(new ObrigacoesAgendadasView());

            Chama(view, "view_KeyDown", view, new KeyEventArgs(Keys.Escape));

            // Either outcome counts as closed: the view may have been disposed or only hidden.
            Assert.True(view.IsDisposed || !view.Visible);
        }
    }
}
