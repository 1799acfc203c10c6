/*
 * Tests here drive the obligation edit dialog as a user would: each test opens a `FEditaObrigacao`
 * with `Abre`, sets its controls by field name, fires its handlers with `Chama`, and then checks
 * what `Servicos2` returns. The `form` field is shared state, and the `grid` and `controle`
 * helpers read through it, so a test must assign it before using them. Message boxes expected
 * during a save are queued with `Responde` before `salva` runs. Their texts are read back from
 * `Mensagens`.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CydaLor.ViewModels;
using DataTransfer.DTO;
using Domain.entity;
using Facilities.Caches;
using Facilities.classes;
using GRBase.components;
using Infra.Type;
using WebserviceClients.Services;
using Xunit;

namespace CydaLor.Tests
{
    public class ObrigacaoTests : Ambiente
    {
        /// <summary>
        /// Reassigned by every test, and by the `abre` helper each time a dialog is reopened. In
        /// the last test it is set inside the `Responde` callback, because there `Program.Main`
        /// opens the window itself.
        /// </summary>
        private FEditaObrigacao form;

        /// <summary>
        /// Looked up again on every access, so after a reopen it refers to the grid of the new
        /// dialog, not the old one.
        /// </summary>
        private DataGridView grid => Campo<DataGridView>(form, "gridClientes");

        /// <summary>
        /// Reads a field of the current dialog by its name. `T` must match the field's control
        /// type.
        /// </summary>
        private T controle<T>(string nome) => Campo<T>(form, nome);

        /// <summary>
        /// The visible columns fit in the grid, and "Ano Inicial" is as wide as its header and years.
        /// </summary>
        private bool colunasCabem => grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).Sum(c => c.Width) <= grid.ClientSize.Width
            && grid.Columns["AnoInicial"].Width >= grid.Columns["AnoInicial"].GetPreferredWidth(DataGridViewAutoSizeColumnMode.AllCells, true);

        /// <summary>
        /// Setting `SelectedItem` in code does not raise `SelectionChangeCommitted`, which WinForms
        /// raises only for user changes. The handler is therefore called directly, as a mouse
        /// choice would trigger it.
        /// </summary>
        private void periodicidade(string valor)
        {
            controle<ComboBox>("cbPeriodicidade").SelectedItem = valor;
            Chama(form, "cbPeriodicidade_SelectionChangeCommitted", form, EventArgs.Empty);
        }

        /// <summary>
        /// A mouse click on the check box of the row, through the grid's own handling: the grid takes
        /// the focus and its current cell moves there; the tick is written when that edit ends.
        /// </summary>
        private void clica(int linha)
        {
            // Column 0 is taken as the tick column. The click point is the cell's centre: a cell
            // at X = 0 with width 20 is clicked at X = 10.
            var celula = grid.GetCellDisplayRectangle(0, linha, false);
            var clique = new MouseEventArgs(MouseButtons.Left, 1, celula.X + celula.Width / 2, celula.Y + celula.Height / 2, 0);
            // The grid must hold the focus before the mouse events, or it would not start the edit
            // of the clicked cell.
            grid.Focus();
            // Down, up and click are sent in the order a real click produces them, because the
            // grid's check-box handling depends on that sequence.
            Chama(grid, "OnMouseDown", clique);
            Chama(grid, "OnMouseUp", clique);
            Chama(grid, "OnMouseClick", clique);
        }

        /// <summary>
        /// A click on a check box of the dialog, which takes the focus from the grid first.
        /// </summary>
        private void marca(string nome, bool valor)
        {
            // Focus moves first, so the grid's pending edit ends before the check box changes the
            // rows.
            controle<CheckBox>(nome).Focus();
            controle<CheckBox>(nome).Checked = valor;
        }

        /// <summary>
        /// A click on Salvar, which takes the focus from the grid and so ends its edit.
        /// </summary>
        private void salva()
        {
            // `EndEdit` commits a pending tick, and `ValidateChildren` runs the validation a focus
            // change would run. Only then is the Salvar handler called.
            grid.EndEdit();
            form.ValidateChildren();
            Chama(form, "btSalvar_Click", form, EventArgs.Empty);
        }

        /// <summary>
        /// Builds a saved obligation for the tests that reopen an existing one. The `Id` it returns
        /// is used to read that obligation back.
        /// </summary>
        private Obrigacao salvaNoServico(Obrigacao obrigacao, params int[] clientes)
        {
            // Each client id becomes one selected, inserted link with a complete deadline and
            // e-mail. For example, `clientes` = {1} gives a single link, dated day 5, month 1,
            // 2026.
            obrigacao.ClienteObrigacoes = clientes.Select(c => new ClienteObrigacao { IdCliente = c, Selecionado = true, State = State.Inserted, Email = "a@b.com", Dia = 5, MesInicial = 1, AnoInicial = 2026 }).ToList();
            return Servicos2.SalvaObrigacao(Login.SessionId, obrigacao);
        }

        [Fact]
        public void Nova_obrigacao_salva_no_servico_com_o_tipo_novo_e_a_agenda_a_ve()
        {
            form = Abre(new FEditaObrigacao(Program.NovaObrigacao(), false));
            // Recorded before any change, so the assertion further down checks the dialog's
            // initial state.
            bool ativaAoAbrir = controle<CheckBox>("chAtivo").Checked;
            controle<TextBox>("tbNome").Text = "DCTF Mensal";
            controle<ComboBox>("cbTipo").Text = "Federal";
            controle<RadioButton>("rbRecorrente").Checked = true;
            periodicidade("Mensal");
            controle<NumericUpDown>("tbDia").Value = 10;
            controle<RadioButton>("rbAntecipar").Checked = true;
            controle<RadioButton>("rbObrigatorio").Checked = true;
            controle<CheckBox>("ckAvisarCliente").Checked = true;
            controle<NumericTextBox>("tbDiasPrimeiroAviso").Text = "5";
            controle<TextBox>("tbObservacoes").Text = "Até o dia 10";
            controle<CheckBox>("chAtivo").Checked = false;
            // Checks that unticking Ativa does not switch the obligation out of Recorrente. Ativa
            // is ticked again before saving.
            bool recorrenteComAtivaDesmarcada = form.Recorrente;
            controle<CheckBox>("chAtivo").Checked = true;
            // Rows 0 and 2 are ticked here. They are expected to come back from the service as
            // client ids 2 and 3.
            clica(0);
            clica(2);

            salva();

            // The two flags are read earlier and asserted only here, after the save, so every
            // assertion covers one finished flow.
            Assert.True(ativaAoAbrir && recorrenteComAtivaDesmarcada);
            Assert.Equal(DialogResult.OK, form.DialogResult);
            var gravada = Servicos2.ListaObrigacoes(Login.SessionId).Single();
            Assert.Equal(("DCTF Mensal", "Federal", true, true, "Mensal", 10, true, true, true, 5, "Até o dia 10"),
                (gravada.Nome, gravada.Tipo, gravada.Ativo, gravada.Recorrente, gravada.Periodicidade, gravada.Dia, gravada.AnteciparDiasNaoUteis, gravada.DocumentoObrigatorio, gravada.AvisarCliente, gravada.DiasPrimeiroAviso, gravada.Observacao));
            Assert.Equal(new[] { 2, 3 }, gravada.ClienteObrigacoes.Select(c => c.IdCliente).OrderBy(c => c));
            // A second, new dialog must offer the typed type "Federal" among its choices.
            Assert.Contains("Federal", Abre(new FEditaObrigacao(Program.NovaObrigacao(), false)).Controls.Find("cbTipo", true).Cast<ComboBox>().Single().Items.Cast<string>());
            // The cached list is emptied before the view model is built, so the assertion below
            // reflects what it reads after the save.
            CacheLocal.Obrigacoes = null;
            Assert.Equal(new[] { "DCTF Mensal" }, new ObrigacaoAgendadaViewModel(null, new ObrigacaoAgendadaDTO(), false).Obrigacoes.Select(o => o.Nome));
        }

        [Fact]
        public void Os_paineis_seguem_as_escolhas()
        {
            form = Abre(new FEditaObrigacao(Program.NovaObrigacao(), false));
            // `Visible` is also false while a parent panel is hidden, so each check covers the
            // whole chain of containers.
            Func<string, bool> visivel = nome => controle<Control>(nome).Visible;
            Assert.False(visivel("panelRecorrencia") || visivel("panelClientes"));

            controle<RadioButton>("rbRecorrente").Checked = true;
            Assert.True(visivel("panelRecorrencia") && visivel("panelClientes"));

            // Diária shows the weekend boxes and hides the choice between working day and fixed
            // day.
            periodicidade("Diária");
            Assert.Equal((true, true, false, false), (visivel("ckIncluirSabados"), visivel("ckIncluirDomingos"), visivel("rbDiaUtil"), visivel("rbDiaFixo")));

            // A choice made with the arrow keys changes the index alone: Mono raises no SelectionChangeCommitted.
            controle<ComboBox>("cbPeriodicidade").SelectedItem = "Trimestral";
            // The form's period follows the index even though the commit handler never ran.
            Assert.Equal("Trimestral", form.Periodicidade);
            Assert.Equal((false, false, true, true), (visivel("ckIncluirSabados"), visivel("ckIncluirDomingos"), visivel("rbDiaUtil"), visivel("rbDiaFixo")));
            Assert.True(visivel("panelTratamento"));

            // Choosing working day hides the treatment panel again.
            controle<RadioButton>("rbDiaUtil").Checked = true;
            Assert.False(visivel("panelTratamento"));

            // Going back to a simple obligation hides both recurrence panels.
            controle<RadioButton>("rbSimples").Checked = true;
            Assert.False(visivel("panelRecorrencia") || visivel("panelClientes"));
        }

        [Fact]
        public void A_validacao_junta_todos_os_problemas_numa_mensagem_e_nao_salva()
        {
            form = Abre(new FEditaObrigacao(Program.NovaObrigacao(), false));
            // 91 is above the 0 to 90 range, and 95 for the second notice exceeds the first.
            controle<NumericTextBox>("tbDiasPrimeiroAviso").Text = "91";
            controle<NumericTextBox>("tbDiasSegundoAviso").Text = "95";
            // One OK answer is queued for each of the two saves below.
            Responde(Botao(DialogResult.OK), Botao(DialogResult.OK));

            // With no name and no type, this first save must yield the four header problems in one
            // message.
            salva();
            controle<TextBox>("tbNome").Text = "DCTF";
            controle<ComboBox>("cbTipo").Text = "Federal";
            controle<NumericTextBox>("tbDiasPrimeiroAviso").Text = "10";
            controle<NumericTextBox>("tbDiasSegundoAviso").Text = "5";
            // The header is now valid, so the second save reports only the per-client problems.
            controle<CheckBox>("ckPrazoPorCliente").Checked = true;
            clica(0);
            clica(1);
            var marcados = form.Controls.Find("gridClientes", true).Cast<DataGridView>().Single().Rows.Cast<DataGridViewRow>().Take(2).Select(r => (ClienteObrigacao)r.DataBoundItem).ToList();
            // Row 0 is given day 31, above the 1 to 30 range, and nothing else. Row 1 gets month
            // 13, year 1999 and an e-mail without "@".
            marcados[0].Dia = 31;
            marcados[1].Dia = 5;
            marcados[1].MesInicial = 13;
            marcados[1].AnoInicial = 1999;
            marcados[1].Email = "sem arroba";
            salva();

            Assert.Equal(new[]
            {
                "Nome da obrigação não informado!|Tipo de obrigação não informado!|Número de dias para o primeiro aviso fora da faixa permitida (0 a 90 dias)!|Número de dias para o segundo aviso superior ao número de dias para o primeiro aviso!",
                "Dia e/ou mês e/ou ano inicial não informado para todos os clientes selecionados!|Dia fora da faixa permitida (1 a 30) para um ou mais clientes!|Mês inicial fora da faixa permitida (1 a 12) para um ou mais clientes!|Ano inicial fora da faixa permitida (2000 a 2100) para um ou mais clientes!|E-mail não informado para um ou mais clientes!|E-mail fora do padrão para um ou mais clientes!"
            }, Mensagens.Select(m => string.Join("|", m.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries))));
            // Neither failed save reached the service.
            Assert.Empty(Servicos2.ListaObrigacoes(Login.SessionId));
        }

        [Fact]
        public void Especifico_por_cliente_mostra_as_colunas_limpa_mes_e_ano_e_salva_os_prazos_de_cada_cliente()
        {
            var obrigacao = salvaNoServico(new Obrigacao { Nome = "GIA", Tipo = "Estadual", Recorrente = true, Periodicidade = "Mensal", Dia = 1, MesInicial = 1, AnoInicial = 2026 }, 1);
            form = Abre(new FEditaObrigacao(Servicos2.ConsultaObrigacao(Login.SessionId, obrigacao.Id), false));
            var linha = (ClienteObrigacao)grid.Rows.Cast<DataGridViewRow>().Single(r => ((ClienteObrigacao)r.DataBoundItem).Selecionado).DataBoundItem;
            // The deadline columns stay hidden until per-client deadlines are ticked.
            Assert.False(grid.Columns["Dia"].Visible);

            controle<CheckBox>("ckPrazoPorCliente").Checked = true;

            Assert.True(grid.Columns["Dia"].Visible && grid.Columns["MesInicial"].Visible && grid.Columns["AnoInicial"].Visible);
            Assert.True(colunasCabem);
            // The link was saved with day 5, month 1, 2026. Ticking keeps the day but clears the
            // month and the year.
            Assert.Equal((5, null, null), (linha.Dia, linha.MesInicial, linha.AnoInicial));
            linha.Dia = 20;
            linha.MesInicial = 3;
            linha.AnoInicial = 2027;
            // The values were set on the bound object, not through the cell editor, so the
            // end-of-edit handler is called directly.
            Chama(form, "gridClientes_CellEndEdit", grid, new DataGridViewCellEventArgs(grid.Columns["Dia"].Index, grid.Rows.Cast<DataGridViewRow>().First(r => r.DataBoundItem == linha).Index));
            salva();

            var lida = Servicos2.ConsultaObrigacao(Login.SessionId, obrigacao.Id);
            Assert.True(lida.PrazoPorCliente);
            Assert.Equal((20, 3, 2027), lida.ClienteObrigacoes.Where(c => c.Selecionado).Select(c => (c.Dia, c.MesInicial, c.AnoInicial)).Single());
        }

        [Fact]
        public void Marcar_e_desmarcar_clientes_e_todos_salva_o_que_esta_marcado()
        {
            var obrigacao = salvaNoServico(new Obrigacao { Nome = "RAIS", Tipo = "Trabalhista", Recorrente = true, Periodicidade = "Anual" }, 1);
            Func<int[]> vinculados = () => Servicos2.ConsultaObrigacao(Login.SessionId, obrigacao.Id).ClienteObrigacoes.Where(c => c.Selecionado).Select(c => c.IdCliente).OrderBy(c => c).ToArray();
            Func<int[]> marcados = () => grid.Rows.Cast<DataGridViewRow>().Select(r => (ClienteObrigacao)r.DataBoundItem).Where(c => c.Selecionado).Select(c => c.IdCliente).OrderBy(c => c).ToArray();
            // Reopens the obligation as stored and replaces `form`, so `grid` and `marcados` then
            // read the new dialog.
            Func<FEditaObrigacao> abre = () => form = Abre(new FEditaObrigacao(Servicos2.ConsultaObrigacao(Login.SessionId, obrigacao.Id), false));

            // The grid opens editing the first row's tick: "Marcar todos" must not leave it to be
            // written back when another row is clicked.
            abre();
            marca("cbMarcaClientes", true);
            clica(2);
            marca("ckMostrarMarcados", true);
            // Only the ticked rows remain: after marking all and unticking row 2, ids 1, 2 and 4.
            Assert.Equal(3, grid.RowCount);
            Assert.Equal(new[] { 1, 2, 4 }, marcados());
            salva();
            Assert.Equal(new[] { 1, 2, 4 }, vinculados());
            // The unticked client is not stored as a link: three links, not four.
            Assert.Equal(3, Servicos2.ListaObrigacoes(Login.SessionId).Single().ClienteObrigacoes.Count);

            abre();
            // Marking all and then unmarking all leaves nothing ticked. The click on row 2 then
            // ticks client 3 alone.
            marca("cbMarcaClientes", true);
            marca("cbMarcaClientes", false);
            clica(2);
            salva();
            Assert.Equal(new[] { 3 }, marcados());
            Assert.Equal(new[] { 3 }, vinculados());

            abre();
            // Every row after the first gets a complete deadline and e-mail. Row 0 stays without
            // them, which causes the two problems asserted below.
            marca("ckPrazoPorCliente", true);
            foreach (var cliente in grid.Rows.Cast<DataGridViewRow>().Skip(1).Select(r => (ClienteObrigacao)r.DataBoundItem))
            {
                (cliente.Dia, cliente.MesInicial, cliente.AnoInicial, cliente.Email) = (10, 1, 2027, "a@b.com");
            }

            marca("cbMarcaClientes", true);
            clica(3);
            Responde(Botao(DialogResult.OK));
            salva();
            Assert.Equal(new[] { "Dia e/ou mês e/ou ano inicial não informado para todos os clientes selecionados!", "E-mail não informado para um ou mais clientes!" }, Mensagens.Single().Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries));
            // The rejected save left the stored links unchanged.
            Assert.Equal(new[] { 3 }, vinculados());

            abre();
            // Two clicks on a freshly opened dialog. The saved links must follow the ticks the
            // grid shows, here client 2 alone.
            clica(0);
            clica(2);
            salva();
            Assert.Equal(new[] { 2 }, vinculados());
        }

        [Fact]
        public void A_obrigacao_existente_mostra_o_que_foi_salvo_e_a_consulta_e_somente_leitura()
        {
            var obrigacao = salvaNoServico(new Obrigacao { Nome = "DIRF", Tipo = "Federal", Ativo = false, Recorrente = true, Periodicidade = "Anual", Dia = 28, MesInicial = 2, AnoInicial = DateTime.Today.Year, DiasPrimeiroAviso = 7, PrazoPorCliente = true }, 3);
            // Every captured value starts opposite to what is expected, so the assertions fail if
            // the callback never runs.
            string nome = null, periodicidade = null, dias = null, fechar = null;
            bool ativa = true, somenteLeitura = false, salvarVisivel = true, gradeSomenteLeitura = false, cabem = false;
            string[] marcados = null;

            // Runs while the window opened by `Program.Main` is shown. It copies what the window
            // shows, then closes it with Cancel so that `Main` returns.
            Responde(janela =>
            {
                form = (FEditaObrigacao)janela;
                nome = controle<TextBox>("tbNome").Text;
                periodicidade = (string)controle<ComboBox>("cbPeriodicidade").SelectedItem;
                dias = controle<NumericTextBox>("tbDiasPrimeiroAviso").Text;
                ativa = controle<CheckBox>("chAtivo").Checked;
                marcados = grid.Rows.Cast<DataGridViewRow>().Select(r => (ClienteObrigacao)r.DataBoundItem).Where(c => c.Selecionado).Select(c => c.NomeDoCliente).ToArray();
                somenteLeitura = controle<TextBox>("tbNome").ReadOnly;
                salvarVisivel = controle<Button>("btSalvar").Visible;
                gradeSomenteLeitura = grid.ReadOnly;
                fechar = controle<Button>("btCancelar").Text;
                cabem = colunasCabem;
                janela.DialogResult = DialogResult.Cancel;
            });
            // These arguments open the saved obligation in consultation mode.
            Program.Main(new[] { "obrigacao", obrigacao.Id.ToString(), "consulta" });

            Assert.Equal(("DIRF", "Anual", "7", false, "Marta Albuquerque"), (nome, periodicidade, dias, ativa, string.Join(",", marcados)));
            // In consultation the fields and grid are read-only, Salvar is hidden and the cancel
            // button reads "Fechar".
            Assert.Equal((true, false, true, "Fechar", true), (somenteLeitura, salvarVisivel, gradeSomenteLeitura, fechar, cabem));
        }
    }
}
