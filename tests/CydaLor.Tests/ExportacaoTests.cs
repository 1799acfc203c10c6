/*
 * Checks the view's export to a spreadsheet and to a PDF, started by a key or a menu entry, by
 * reading back the file the program asked the system to open. Each test schedules up to three
 * entries for one client, opens the view over their month and hides the manager column. The
 * exported columns must therefore be the ten visible ones in the header list. Spreadsheet rows and
 * PDF page text are read with ClosedXML and PdfSharpCore and compared with the grid's content.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ClosedXML.Excel;
using CydaLor.Views;
using Facilities.classes;
using PdfSharpCore.Pdf;
using PdfSharpCore.Pdf.Advanced;
using PdfSharpCore.Pdf.IO;
using Xunit;

namespace CydaLor.Tests
{
    public class ExportacaoTests : Ambiente
    {
        /// <summary>
        /// The visible columns in grid order once the manager column is hidden; the spreadsheet has
        /// them as its third row, after two title rows.
        /// </summary>
        private static readonly string[] cabecalhos = { "Prazo", "Dias Faltantes", "Obrigação", "Tipo", "Cliente", "Cnpj/Cpf", "Usuário", "Situação", "Nr. Documento", "Última Atualização" };

        private ObrigacoesAgendadasView abre(int linhas)
        {
            // At most three, since the names come from a three-entry array; the entries fall on
            // consecutive days, so the grid order is DCTF, GIA, RAIS.
            for (int i = 0; i < linhas; i++)
            {
                Agenda(new DateTime(2026, 12, 20).AddDays(i), 2, new[] { "DCTF", "GIA", "RAIS" }[i], idCliente: 3);
            }

            Login.SetPreferencia("ObrigacoesAgendadasDataInicial", new DateTime(2026, 12, 1));
            var view = Abre(new ObrigacoesAgendadasView());
            // The hidden column must be missing from both exported files, which shows that the
            // export follows column visibility.
            Campo<DataGridView>(view, "grid").Columns["NomeDoUsuarioGestor"].Visible = false;
            return view;
        }

        private static string[][] planilha(string arquivo)
        {
            using (var pasta = new XLWorkbook(arquivo))
            {
                // Each used row is read from column 1 up to its own last used cell, so a title row
                // gives one value and a data row gives every cell up to its last filled one.
                return pasta.Worksheet(1).RowsUsed().Select(r => r.Cells(1, r.LastCellUsed().Address.ColumnNumber).Select(c => c.GetString()).ToArray()).ToArray();
            }
        }

        private static (bool paisagem, string texto) pdf(string arquivo)
        {
            PdfPage pagina = PdfReader.Open(arquivo, PdfDocumentOpenMode.Import).Pages[0];
            // Each content element is a reference to a stream dictionary; joining their raw text
            // lets the tests find PDF string literals, which are written in parentheses.
            var texto = string.Concat(pagina.Contents.Elements.Select(e => ((PdfDictionary)((PdfReference)e).Value).Stream.ToString()));
            // The page counts as landscape when it is wider than it is tall.
            return (pagina.Width > pagina.Height, texto);
        }

        [Fact]
        public void F6_escreve_a_planilha_com_o_titulo_as_colunas_visiveis_e_as_linhas_e_a_abre()
        {
            var view = abre(3);

            // Calls the key handler directly by reflection, with the view as sender, in the same
            // way the form's KeyDown would.
            Chama(view, "view_KeyDown", view, new KeyEventArgs(Keys.F6));

            string[][] linhas = planilha(Abertos().Single());
            Assert.Equal(new[] { "CydaLor" }, linhas[0]);
            Assert.Equal(new[] { "115 - Agenda de obrigações" }, linhas[1]);
            Assert.Equal(cabecalhos, linhas[2]);
            // Only these six columns of the first data row are compared; the others are left out
            // of this check.
            Assert.Equal(new[] { "20/12/2026", "DCTF", "Marta Albuquerque", "123.456.789-09", "Bruno Tavares", "Em aberto" }, linhas[3].Where((c, i) => new[] { 0, 2, 4, 5, 6, 7 }.Contains(i)));
            Assert.Equal(new[] { "GIA", "RAIS" }, linhas.Skip(4).Select(l => l[2]));
        }

        [Fact]
        public void F7_escreve_um_pdf_deitado_com_o_titulo_as_colunas_e_as_linhas_e_o_abre()
        {
            var view = abre(3);

            Chama(view, "view_KeyDown", view, new KeyEventArgs(Keys.F7));

            var (paisagem, texto) = pdf(Abertos().Single());
            Assert.True(paisagem);
            // The headers the grid shows on two lines are written on two lines, so none is cut.
            Assert.All(new[] { "CydaLor", "115 - Agenda de obrigações", "Situação", "Dias", "Faltantes", "Última", "Atualização", "20/12/2026", "Marta Albuquerque", "RAIS" }, t => Assert.Contains("(" + t + ")", texto));
            // The manager column hidden in abre must not appear in the PDF.
            Assert.DoesNotContain("(Gestor)", texto);
        }

        [Fact]
        public void Sem_linhas_os_dois_arquivos_saem_com_os_cabecalhos()
        {
            var view = abre(0);

            Campo<ToolStripMenuItem>(view, "mnExportarParaExcel").PerformClick();
            Campo<ToolStripMenuItem>(view, "mnExportarParaPdf").PerformClick();

            // Two exports, so it waits for two recorded paths; they are told apart by extension,
            // not by order.
            string[] abertos = Abertos(2);
            string[][] linhas = planilha(abertos.Single(a => a.EndsWith(".xlsx")));
            // With no rows, the sheet holds only the two title rows and the header row.
            Assert.Equal(3, linhas.Length);
            Assert.Equal(cabecalhos, linhas[2]);
            Assert.Contains("(Nr. Documento)", pdf(abertos.Single(a => a.EndsWith(".pdf"))).texto);
        }
    }
}
