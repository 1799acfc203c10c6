/*
 * Drives the scheduled-obligations view's log and attachment commands against one scheduled entry,
 * which every test starts with. Each test queues its answers with Responde before clicking the
 * command, because the command opens a modal dialog and only returns once a timer-driven answer
 * has closed it. The answers store what the dialog showed in fields of the class, and the asserts
 * read those fields afterwards. Attachments are checked both in the dialog and through the
 * service, and the toolbar entries are checked again after the view is reopened as another user.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using CydaLor.Views;
using Facilities.classes;
using WebserviceClients.Services;
using Xunit;

namespace CydaLor.Tests
{
    public class AnexosTests : Ambiente
    {
        /// <summary>
        /// Id of the entry scheduled in the constructor; the log title and the attachment lookups
        /// are keyed by it.
        /// </summary>
        private readonly int id;
        private ObrigacoesAgendadasView view;
        /// <summary>
        /// Filled by le while the dialog is open and read only after the command returns, so these
        /// hold whatever the last dialog showed.
        /// </summary>
        private string titulo;
        private string[][] linhas;
        private bool descricoesInteiras;

        public AnexosTests()
        {
            // User 2 and client 3, late in the month; the start-date preference is set to the
            // first of that month so the view's grid lists this entry.
            id = Agenda(new DateTime(2026, 12, 20), 2, "DCTF", idCliente: 3);
            Login.SetPreferencia("ObrigacoesAgendadasDataInicial", new DateTime(2026, 12, 1));
        }

        /// <summary>
        /// Must equal the description the program builds from client name, obligation and scheduled
        /// date; the saved documents and the attachment dialog title are compared to it.
        /// </summary>
        private string descricao => "Marta Albuquerque - DCTF - 20/12/2026";

        private void abre(string usuario = "ana")
        {
            // Signs in before the view is created so the view is built for that user; row 0 is
            // selected because the commands act on the selected row.
            Login.Autentica(usuario);
            view = Abre(new ObrigacoesAgendadasView());
            DataGridFacilities.SelectRow(Campo<DataGridView>(view, "grid"), 0);
        }

        /// <summary>
        /// Notes the window's title and rows, whether the columns fit and each description shows
        /// whole, and what else the test does in it, then closes it.
        /// </summary>
        private Action<Form> le(Action<Form> depois = null) => janela =>
        {
            titulo = janela.Text;
            var grid = Controles(janela).OfType<DataGridView>().Single();
            linhas = grid.Rows.Cast<DataGridViewRow>()
                .Select(r => r.Cells.Cast<DataGridViewCell>().Select(c => Convert.ToString(c.Value)).ToArray()).ToArray();
            var descricao = grid.Columns["Descrição"];
            // True only when the columns together fit inside the grid and each row's description
            // text measures narrower than its column, so no description is cut off.
            descricoesInteiras = grid.Columns.Cast<DataGridViewColumn>().Sum(c => c.Width) <= grid.ClientSize.Width
                && linhas.All(l => TextRenderer.MeasureText(l[descricao.Index], grid.Font).Width < descricao.Width);
            depois?.Invoke(janela);
            // Closing with Cancel ends the modal loop and lets the click that opened the dialog
            // return.
            janela.DialogResult = DialogResult.Cancel;
        };

        [Fact]
        public void Consultar_log_mostra_a_inclusao_e_as_alteracoes_com_data_hora_e_usuario()
        {
            // A change saved as another user gives the log a second entry with that user's name,
            // after the insertion made by the constructor's user.
            Login.Autentica("bruno");
            var agendamento = Servicos2.ConsultaObrigacaoAgendada(Login.SessionId, id);
            agendamento.Situacao = "Concluída";
            Servicos2.SalvaObrigacaoAgendada(Login.SessionId, agendamento);
            abre("bruno");

            // Queued before the click, since PerformClick blocks in the dialog's modal loop until
            // the timer's answer closes it.
            Responde(le());
            Campo<ToolStripMenuItem>(view, "mnConsultarLog").PerformClick();

            Assert.Equal($"Agendamento {id}", titulo);
            Assert.Equal(2, linhas.Length);
            Assert.Matches(@"^\d\d/\d\d/\d{4} \d\d:\d\d:\d\d$", linhas[0][0]);
            // Row 0 is the insertion by the constructor's user and row 1 is the change made above.
            Assert.Equal(("Ana Ribeiro", "Bruno Tavares"), (linhas[0][1], linhas[1][1]));
            // StartsWith, because the description may go on past the situation.
            Assert.StartsWith("Inclusão: DCTF - Marta Albuquerque - 20/12/2026 - Em aberto", linhas[0][2]);
            Assert.StartsWith("Alteração: DCTF - Marta Albuquerque - 20/12/2026 - Concluída", linhas[1][2]);
            Assert.True(descricoesInteiras);
        }

        [Fact]
        public void Consultar_log_sem_linha_ou_com_duas_pede_uma()
        {
            // A second entry lets SelectAll pick two rows.
            Agenda(new DateTime(2026, 12, 21), 2, "GIA");
            abre();
            var grid = Campo<DataGridView>(view, "grid");

            // One OK for each message box: the first command runs with no row selected and the
            // second with both rows selected.
            Responde(Botao(DialogResult.OK), Botao(DialogResult.OK));
            grid.ClearSelection();
            Campo<ToolStripMenuItem>(view, "mnConsultarLog").PerformClick();
            grid.SelectAll();
            Campo<ToolStripMenuItem>(view, "mnConsultarLog").PerformClick();

            Assert.Equal(new[] { "Nenhuma obrigação selecionada!", "Para esta operação selecione apenas uma obrigação!" }, Mensagens);
        }

        [Fact]
        public void Anexar_guarda_cada_arquivo_escolhido_ligado_ao_agendamento_e_sem_a_684_fica_escondido()
        {
            // Two temporary files with different contents, so both the order of names and the
            // content can be checked.
            string[] arquivos = { Path.GetTempFileName(), Path.GetTempFileName() };
            File.WriteAllText(arquivos[0], "guia");
            File.WriteAllText(arquivos[1], "recibo");
            abre();

            // In the file dialog the editable combo box is the file-name field; both paths are
            // typed in quotes, which selects both files, and then Open is clicked.
            Responde(Clica("Open", janela => Controles(janela).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = $"\"{arquivos[0]}\" \"{arquivos[1]}\""));
            Campo<ToolStripButton>(view, "btAnexar").PerformClick();

            // Read back from the service under the scheduled-obligation category and this entry's
            // id, without going through the view.
            var documentos = Servicos2.ListaDocumentos(Login.SessionId, "Obrigação Agendada", id);
            Assert.Equal(arquivos.Select(Path.GetFileName), documentos.Select(d => d.Nome));
            Assert.Equal(new[] { "guia", "recibo" }, documentos.Select(d => System.Text.Encoding.UTF8.GetString(d.Conteudo)));
            Assert.All(documentos, d => Assert.Equal(descricao, d.Descricao));
            Assert.True(Campo<ToolStripButton>(view, "btAnexar").Available);
            // Reopening as a different user rebuilds the view, and in that view the button is not
            // available.
            abre("carla");
            Assert.False(Campo<ToolStripButton>(view, "btAnexar").Available);
        }

        [Fact]
        public void Consultar_anexos_lista_os_arquivos_abre_o_escolhido_e_sem_a_685_fica_escondido()
        {
            // Saved directly through the service with three known bytes, so the opened file can be
            // compared byte for byte.
            Servicos2.SalvaDocumento(Login.SessionId, descricao, "Obrigação Agendada", id, "guia.pdf", new byte[] { 1, 2, 3 });
            abre();

            // le clicks Abrir while the dialog is open and then cancels it; the file is opened
            // through the program's file opener, whose output Abertos reads.
            Responde(le(janela => Controles(janela).OfType<Button>().Single(b => b.Text == "Abrir").PerformClick()));
            Campo<ToolStripMenuItem>(view, "mnConsultarAnexo").PerformClick();

            Assert.Equal($"Documentos vinculados - {descricao}", titulo);
            // Columns 0, 1 and 3 hold the name, description and user; column 2 is not checked.
            Assert.Equal(("guia.pdf", descricao, "Ana Ribeiro"), (linhas.Single()[0], linhas.Single()[1], linhas.Single()[3]));
            Assert.True(descricoesInteiras);
            // Abertos waits until a path has been recorded; that path is where the program wrote
            // the attachment before opening it.
            string aberto = Abertos().Single();
            Assert.EndsWith("guia.pdf", aberto);
            Assert.Equal(new byte[] { 1, 2, 3 }, File.ReadAllBytes(aberto));
            Assert.True(Campo<ToolStripMenuItem>(view, "mnConsultarAnexo").Available);
            abre("carla");
            Assert.False(Campo<ToolStripMenuItem>(view, "mnConsultarAnexo").Available);
        }

        [Fact]
        public void Sem_anexos_a_lista_vem_vazia()
        {
            abre();

            Responde(le());
            Campo<ToolStripMenuItem>(view, "mnConsultarAnexo").PerformClick();

            // With no documents the dialog still opens, and its grid is empty.
            Assert.Empty(linhas);
        }
    }
}
