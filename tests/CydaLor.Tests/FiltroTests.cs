/*
 * Exercises the view's column filters, search box and column chooser on three entries scheduled
 * for today, each with its own situation, user or client. Filtering goes through the view's own
 * handlers, called by reflection. A queued answer handles the filter dialog: it records which
 * values were ticked when the dialog opened and then sets the ticks. The grid's obligation names,
 * in display order, show the result, and the filter menu's item images show which columns have a
 * filter on.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CydaLor.Views;
using Facilities.classes;
using Xunit;

namespace CydaLor.Tests
{
    public class FiltroTests : Ambiente
    {
        private ObrigacoesAgendadasView view;
        private string[] opcoes;

        public FiltroTests()
        {
            // DCTF and RAIS belong to user 2 and GIA to user 3; each has a different situation,
            // and only RAIS is for client 3.
            Agenda(DateTime.Today, 2, "DCTF", situacao: "Em aberto");
            Agenda(DateTime.Today, 3, "GIA", situacao: "Concluída");
            Agenda(DateTime.Today, 2, "RAIS", idCliente: 3, situacao: "Sem movimento");
            view = Abre(new ObrigacoesAgendadasView());
        }

        /// <summary>
        /// Obligation names of the rows the grid shows, read again on each use.
        /// </summary>
        private string[] nomes => Campo<DataGridView>(view, "grid").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells["NomeDaObrigacao"].Value).ToArray();

        private ToolStripItem item(string coluna) => Campo<ToolStripDropDownButton>(view, "btFiltrar").DropDownItems.Cast<ToolStripItem>().Single(i => i.Text == coluna);

        /// <summary>
        /// Chooses the column in Filtrar and, in the dialog, unticks the given values (or ticks them
        /// all) and confirms or cancels.
        /// </summary>
        private void filtra(string coluna, string botao, params string[] desmarcados)
        {
            // The answer is queued before the handler opens the dialog; the button named here
            // closes the dialog once the ticks are set.
            Responde(Clica(botao, janela =>
            {
                var lista = Controles(janela).OfType<CheckedListBox>().Single();
                // Values already ticked when the dialog opens, before any change; once a filter is
                // applied, the values it left out are missing here.
                opcoes = lista.Items.Cast<string>().Where((o, i) => lista.GetItemChecked(i)).ToArray();
                for (int i = 0; i < lista.Items.Count; i++)
                {
                    // Every value not listed is ticked, so calling with no values ticks them all,
                    // which removes the filter.
                    lista.SetItemChecked(i, !desmarcados.Contains(lista.Items[i]));
                }
            }));
            // Calls the menu's item-clicked handler directly, which opens the filter dialog for
            // that column.
            Chama(view, "btFiltrar_DropDownItemClicked", view, new ToolStripItemClickedEventArgs(item(coluna)));
        }

        private bool marcado(string coluna)
        {
            // The drop-down opening handler sets the item images, so it runs before an image is
            // read; an image marks a column that has a filter on.
            Chama(view, "btFiltrar_DropDownOpening", view, EventArgs.Empty);
            return item(coluna).Image != null;
        }

        [Fact]
        public void Filtrar_por_situacao_lista_os_valores_marcados_e_mostra_so_os_escolhidos_e_cancelar_nao_muda()
        {
            filtra("Situação", "OK", "Concluída");

            // The options come sorted, and all of them are ticked the first time.
            Assert.Equal(new[] { "Concluída", "Em aberto", "Sem movimento" }, opcoes);
            Assert.Equal(new[] { "DCTF", "RAIS" }, nomes);
            Assert.True(marcado("Situação"));
            Assert.False(marcado("Obrigação"));

            // Cancel leaves the earlier filter as it was, even with a box unticked.
            filtra("Situação", "Cancelar", "Em aberto");
            Assert.Equal(new[] { "DCTF", "RAIS" }, nomes);

            // One option per date as the column shows it, whatever the time of day.
            string hoje = DateTime.Today.ToString("dd/MM/yyyy"), ontem = DateTime.Today.AddDays(-1).ToString("dd/MM/yyyy");
            // Two updates today at different hours and one yesterday; the first three entries have
            // no update date.
            Agenda(DateTime.Today, 1, "DEFIS", atualizacao: DateTime.Today.AddHours(9));
            Agenda(DateTime.Today, 1, "PGDAS-D", atualizacao: DateTime.Today.AddHours(15));
            Agenda(DateTime.Today, 1, "SPED ECD", atualizacao: DateTime.Today.AddDays(-1).AddHours(10));
            // F5 reloads the grid so the new entries can be filtered.
            Chama(view, "view_KeyDown", view, new KeyEventArgs(Keys.F5));
            filtra("Última_Atualização", "OK", hoje);
            // The blank option stands for the entries with no update date; today's two times fall
            // under a single option.
            Assert.Equal(new[] { "", ontem, hoje }, opcoes);
            // GIA stays hidden by the situation filter, and DEFIS and PGDAS-D are removed together
            // with today's date.
            Assert.Equal(new[] { "DCTF", "RAIS", "SPED ECD" }, nomes);
            filtra("Última_Atualização", "Cancelar");
            // Reopening lists only the ticked values, so today's date, left out by the last OK, is
            // missing.
            Assert.Equal(new[] { "", ontem }, opcoes);
        }

        [Fact]
        public void Filtros_de_duas_colunas_se_somam_sobrevivem_ao_atualizar_e_marcar_tudo_tira_o_filtro()
        {
            filtra("Situação", "OK", "Concluída");
            filtra("Usuário", "OK", "Bruno Tavares");
            // Both remaining rows belong to user 2, whose name the user filter leaves out, so the
            // two filters together hide every row.
            Assert.Empty(nomes);

            // Ticking every user lifts that filter and its mark, while the situation filter stays
            // in place.
            filtra("Usuário", "OK");
            Assert.Equal(new[] { "DCTF", "RAIS" }, nomes);
            Assert.False(marcado("Usuário"));

            Agenda(DateTime.Today, 2, "SPED Fiscal", situacao: "Concluída");
            Chama(view, "view_KeyDown", view, new KeyEventArgs(Keys.F5));
            // The new concluded entry is still hidden after the reload, so the filters are applied
            // again to the freshly loaded rows.
            Assert.Equal(new[] { "DCTF", "RAIS" }, nomes);
        }

        [Fact]
        public void Localizar_procura_nas_linhas_filtradas()
        {
            filtra("Situação", "OK", "Em aberto");

            view.Controls.Find("tbLocalizar", true).Single().Text = "Ltda";
            // The search runs on the view's timer tick; calling the tick handler directly runs it
            // without waiting.
            Chama(view, "timer_Tick", view, EventArgs.Empty);

            // Of the two rows the filter left, only GIA's client name contains the text, and rows
            // hidden by the filter are not brought back by the search.
            Assert.Equal(new[] { "GIA" }, nomes);
        }

        [Fact]
        public void Selecionar_colunas_esconde_as_desmarcadas_que_continuam_escondidas_ao_reabrir_e_cancelar_nao_muda()
        {
            // Names of the visible columns of whichever view is passed in.
            Func<ObrigacoesAgendadasView, string[]> visiveis = tela => Campo<DataGridView>(tela, "grid").Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Select(c => c.Name).ToArray();
            Action<Form> desmarca = janela =>
            {
                var lista = Controles(janela).OfType<CheckedListBox>().Single();
                lista.SetItemChecked(lista.Items.IndexOf("Tipo"), false);
                lista.SetItemChecked(lista.Items.IndexOf("Gestor"), false);
            };

            // Cancel after unticking must leave the columns as they were.
            Responde(Clica("Cancelar", desmarca));
            Campo<ToolStripMenuItem>(view, "mnSelecionarColunas").PerformClick();
            Assert.Contains("TipoDeObrigacao", visiveis(view));

            Responde(Clica("OK", desmarca));
            Campo<ToolStripMenuItem>(view, "mnSelecionarColunas").PerformClick();

            Assert.DoesNotContain("TipoDeObrigacao", visiveis(view));
            Assert.DoesNotContain("NomeDoUsuarioGestor", visiveis(view));
            // Of the eleven columns visible before, the two unticked ones are hidden and nine
            // remain.
            Assert.Equal(9, visiveis(view).Length);
            // A newly opened view shows the same columns, so the choice is kept between openings.
            Assert.Equal(visiveis(view), visiveis(Abre(new ObrigacoesAgendadasView())));
        }
    }
}
