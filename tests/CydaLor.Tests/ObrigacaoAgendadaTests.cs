/*
 * Tests the dialog that includes, changes and shows a scheduled obligation, opened from the view
 * by a key, a toolbar button or a menu entry. Each answer reads the dialog's fields by reflection,
 * fills them and clicks Salvar. Further queued answers handle the message boxes and confirmations
 * that the save raises. When a save is refused the dialog stays open, and it takes the next
 * answer. Results are checked through the service and through the grid's rows and selection.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using CydaLor.Views;
using Domain.entity;
using Facilities.classes;
using WebserviceClients.Services;
using Xunit;

namespace CydaLor.Tests
{
    public class ObrigacaoAgendadaTests : Ambiente
    {
        /// <summary>
        /// A saved obligation whose document is required; its id is what the dialog's obligation
        /// choice refers to.
        /// </summary>
        private readonly Obrigacao dctf;
        private ObrigacoesAgendadasView view;

        public ObrigacaoAgendadaTests()
        {
            // The entity returned by the save carries the id the service gave it.
            dctf = Servicos2.SalvaObrigacao(Login.SessionId, new Obrigacao { Nome = "DCTF", Tipo = "Federal", Ativo = true, DocumentoObrigatorio = true });
        }

        /// <summary>
        /// Read from the current view each time, so it follows whichever view the test opened last.
        /// </summary>
        private DataGridView grid => Campo<DataGridView>(view, "grid");

        /// <summary>
        /// Arguments left null keep what the dialog already shows.
        /// </summary>
        private static Action<Form> Preenche(string obrigacao = null, string cliente = null, string situacao = null, string data = null) => janela =>
        {
            if (data != null)
            {
                Campo<TextBox>(janela, "tbData").Text = data;
            }

            escolhe(janela, "cbObrigacao", obrigacao);
            escolhe(janela, "cbCliente", cliente);
            escolhe(janela, "cbSituacao", situacao);
        };

        private static void escolhe(Form janela, string nome, string texto)
        {
            if (texto == null)
            {
                return;
            }

            var combo = Campo<ComboBox>(janela, nome);
            // FindStringExact returns -1 for a text that is not in the list, and setting that
            // index clears the selection.
            combo.SelectedIndex = combo.FindStringExact(texto);
        }

        [Fact]
        public void Incluir_abre_com_hoje_em_aberto_e_o_usuario_e_a_nova_aparece_selecionada_no_fim()
        {
            // Signs in as user 2, so the dialog's default user is that user's name.
            Login.Autentica("bruno");
            // An existing row before the insert lets the test check that the new row is added
            // after it.
            Agenda(DateTime.Today, 2, "GIA");
            view = Abre(new ObrigacoesAgendadasView());
            string data = null, situacao = null, usuario = null;
            bool usuarioLivre = true;

            Responde(Clica("Salvar", janela =>
            {
                data = Campo<TextBox>(janela, "tbData").Text;
                situacao = Campo<ComboBox>(janela, "cbSituacao").Text;
                usuario = Campo<ComboBox>(janela, "cbUsuario").Text;
                usuarioLivre = Campo<ComboBox>(janela, "cbUsuario").Enabled;
                Preenche("DCTF", "Marta Albuquerque")(janela);
            }));
            Chama(view, "view_KeyDown", view, new KeyEventArgs(Keys.Insert));

            // The expected defaults are today's date, the open situation and the signed-in user,
            // with the user box locked.
            Assert.Equal((DateTime.Today.ToString("dd/MM/yyyy"), "Em aberto", "Bruno Tavares", false), (data, situacao, usuario, usuarioLivre));
            // The last of today's entries is the one just saved; its type comes from the
            // obligation.
            var salva = Servicos2.ListaObrigacoesAgendadas(Login.SessionId, DateTime.Today, DateTime.Today, null).Last();
            Assert.Equal(("DCTF", "Marta Albuquerque", "Federal", 2), (salva.Nome, salva.NomeDoCliente, salva.TipoDeObrigacao, salva.IdUsuario));
            // The new row is selected at index 1, after the existing one.
            Assert.Equal(new[] { 1 }, DataGridFacilities.SelectedIndexes(grid));
            Assert.Equal("DCTF", grid.Rows[1].Cells["NomeDaObrigacao"].Value);
        }

        [Fact]
        public void Salvar_sem_data_obrigacao_e_cliente_diz_tudo_de_uma_vez_e_nao_salva()
        {
            view = Abre(new ObrigacoesAgendadasView());

            // The date is cleared and the obligation and client are left unset; OK closes the
            // message box, and because the dialog stays open, Cancel then closes it.
            Responde(Clica("Salvar", Preenche(data: "")), Botao(DialogResult.OK), Botao(DialogResult.Cancel));
            Campo<ToolStripButton>(view, "btIncluir").PerformClick();

            // All three missing fields are reported in one message, one per line; carriage returns
            // are dropped so the line endings don't affect the comparison.
            Assert.Equal(new[] { "Data não informada!\nObrigação não informada!\nCliente não informado!\n" }, Mensagens.Select(m => m.Replace("\r", "")));
            Assert.Empty(Servicos2.ListaObrigacoesAgendadas(Login.SessionId, DateTime.MinValue, DateTime.MaxValue, null));
        }

        [Fact]
        public void Concluida_com_documento_obrigatorio_pede_o_numero_que_so_aparece_quando_a_situacao_gera_documento()
        {
            view = Abre(new ObrigacoesAgendadasView());
            bool visivelSemDebito = true;

            // With a situation that does not generate a document, the number box is hidden. The
            // first save as concluded is refused for lack of a number, and OK closes that message.
            // The dialog is still open, so the third answer fills the number and saves.
            Responde(
                Clica("Salvar", janela =>
                {
                    Preenche("DCTF", "Marta Albuquerque", "Sem débito")(janela);
                    visivelSemDebito = Campo<TextBox>(janela, "tbNumeroDocumento").Visible;
                    Preenche(situacao: "Concluída")(janela);
                }),
                Botao(DialogResult.OK),
                Clica("Salvar", janela => Campo<TextBox>(janela, "tbNumeroDocumento").Text = "123"));
            Campo<ToolStripButton>(view, "btIncluir").PerformClick();

            Assert.False(visivelSemDebito);
            // Only one message box appears across both saves.
            Assert.Equal("Número do documento não informado!", Mensagens.Single().Trim());
            Assert.Equal("123", Servicos2.ListaObrigacoesAgendadas(Login.SessionId, DateTime.Today, DateTime.Today, null).Single().NumeroDocumento);
        }

        [Fact]
        public void Mesma_obrigacao_cliente_e_data_pergunta_e_sim_salva_de_novo_nao_deixa_o_dialogo_aberto()
        {
            // Agenda stores the obligation id as the length of the name.
            Agenda(DateTime.Today, 1, "DCTF", idCliente: 3);
            // The record, id 1 as the first in this test's data file, is saved again pointing at
            // the DCTF from the constructor, so the dialog finds a match on obligation, client and
            // date.
            Servicos2.SalvaObrigacaoAgendada(Login.SessionId, Servicos2.ConsultaObrigacaoAgendada(Login.SessionId, 1).With(a => a.IdObrigacao = dctf.Id));
            view = Abre(new ObrigacoesAgendadasView());

            // Salvar asks for confirmation; No leaves the dialog open, the second Salvar asks
            // again, and Yes saves.
            Responde(Clica("Salvar", Preenche("DCTF", "Marta Albuquerque")), Botao(DialogResult.No), Clica("Salvar"), Botao(DialogResult.Yes));
            Campo<ToolStripButton>(view, "btIncluir").PerformClick();

            Assert.Equal(2, Mensagens.Count);
            Assert.All(Mensagens, m => Assert.EndsWith("Confirma novo agendamento?", m));
            // The earlier entry plus the one confirmed with Yes.
            Assert.Equal(2, Servicos2.ListaObrigacoesAgendadas(Login.SessionId, DateTime.Today, DateTime.Today, null).Count);
        }

        [Fact]
        public void Alterar_le_de_novo_do_servico_trava_obrigacao_e_cliente_e_a_linha_mostra_a_alteracao()
        {
            int id = Agenda(DateTime.Today, 2, "DCTF");
            view = Abre(new ObrigacoesAgendadasView());
            // Changed in the service after the view loaded its rows, so seeing the new note in the
            // dialog shows that the record is read again when editing.
            Servicos2.SalvaObrigacaoAgendada(Login.SessionId, Servicos2.ConsultaObrigacaoAgendada(Login.SessionId, id).With(a => a.Observacao = "lida de novo"));
            DataGridFacilities.SelectRow(grid, 0);
            string observacao = null;
            bool obrigacaoLivre = true, clienteLivre = true;

            Responde(Clica("Salvar", janela =>
            {
                observacao = Campo<TextBox>(janela, "tbObservacao").Text;
                obrigacaoLivre = Campo<ComboBox>(janela, "cbObrigacao").Enabled;
                clienteLivre = Campo<ComboBox>(janela, "cbCliente").Enabled;
                Preenche(situacao: "Sem movimento")(janela);
            }));
            // F2 opens the selected row for change.
            Chama(view, "view_KeyDown", view, new KeyEventArgs(Keys.F2));

            Assert.Equal(("lida de novo", false, false), (observacao, obrigacaoLivre, clienteLivre));
            // The grid row shows the change without a reload.
            Assert.Equal("Sem movimento", grid.Rows[0].Cells["Situacao"].Value);
            Assert.Equal("Sem movimento", Servicos2.ConsultaObrigacaoAgendada(Login.SessionId, id).Situacao);
        }

        [Fact]
        public void Consultar_abre_a_mesma_somente_para_leitura()
        {
            Agenda(DateTime.Today, 2, "DCTF");
            view = Abre(new ObrigacoesAgendadasView());
            DataGridFacilities.SelectRow(grid, 0);
            // The starting values are the opposite of the expected ones, so a field the answer
            // never reads fails the assert.
            bool salvarVisivel = true, dataSomenteLeitura = false, situacaoLivre = true;
            string fechar = null;

            Responde(janela =>
            {
                salvarVisivel = Campo<Button>(janela, "btSalvar").Visible;
                dataSomenteLeitura = Campo<TextBox>(janela, "tbData").ReadOnly;
                situacaoLivre = Campo<ComboBox>(janela, "cbSituacao").Enabled;
                fechar = Campo<Button>(janela, "btCancelar").Text;
                // There is no save to click, so the dialog is closed by setting its result.
                janela.DialogResult = DialogResult.Cancel;
            });
            Campo<ToolStripMenuItem>(view, "mnConsultar").PerformClick();

            // Read-only mode: no save button, a read-only date, a locked situation, and a cancel
            // button that reads Fechar.
            Assert.Equal((false, true, false, "Fechar"), (salvarVisivel, dataSomenteLeitura, situacaoLivre, fechar));
        }
    }

    internal static class Extensoes
    {
        /// <summary>
        /// Runs the change on the object and returns the same object, so a changed object can be
        /// passed straight into a call.
        /// </summary>
        public static T With<T>(this T objeto, Action<T> altera)
        {
            altera(objeto);
            return objeto;
        }
    }
}
