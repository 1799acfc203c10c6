/*
 * Base form for screens inside the main window, supplying the IView-style members and the shared
 * dialogs. Message boxes use the application name as their caption. The history, filter and
 * documents dialogs build a grid or check list, wrap it in a temporary form from criaJanela, and
 * show it modally over this form. exportToPdf lays a grid out page by page with PdfSharpCore.
 * Documents and PDFs are handed to ArquivoTemporario.Abre with a writer callback. The three
 * Atribui hooks do nothing here and are meant for subclasses.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Domain.selectable;
using Facilities.classes;
using GRBase.generico;
using PdfSharpCore;
using PdfSharpCore.Drawing;
using PdfSharpCore.Pdf;
using Presentation.Infra.Context;
using WebserviceClients.Services;

namespace IxsaVan.generico
{
    /// <summary>
    /// Base of the screens opened inside the main window: messages, cursors, confirmation, and the
    /// dialogs that every screen shares.
    /// </summary>
    public class GenericFormChild : Form
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Runs after base.OnLoad has raised Load, so it sees whatever the subclasses' Load
            // handlers set up.
            CompatibilidadeMono.AoCarregar(this);
        }

        public virtual void AtribuiDataSources()
        {
        }

        public virtual void AtribuiDataBindings()
        {
        }

        public virtual void AtribuiPermissoes()
        {
        }

        public void showWaitCursor()
        {
            Cursor = Cursors.WaitCursor;
        }

        public void showDefaultCursor()
        {
            Cursor = Cursors.Default;
        }

        public void showMessage(Exception e)
        {
            // Only the exception's message is shown, not its type or stack.
            showMessage(e.Message);
        }

        public void showMessage(string mensagem)
        {
            MessageBox.Show(this, mensagem, Context.NomeDoAplicativo, MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void showInfo(string mensagem)
        {
            MessageBox.Show(this, mensagem, Context.NomeDoAplicativo, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        public bool Confirma(string mensagem)
        {
            return MessageBox.Show(this, mensagem, Context.NomeDoAplicativo, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes;
        }

        public void Fecha(bool resultado)
        {
            // Calls Close as well, so a form that was not shown modally also closes.
            DialogResult = resultado ? DialogResult.OK : DialogResult.Cancel;
            Close();
        }

        /// <summary>
        /// Lists the inserts and updates the service recorded for one record, oldest first.
        /// </summary>
        public void ApresentaHistoricoDeTransacoes(string tabela, int id, string titulo)
        {
            // The anonymous type's property names become the column headers; Descrição fills the
            // spare width (see criaGrid).
            var grid = criaGrid(Servicos2.ListaHistoricoDeTransacoes(Login.SessionId, tabela, id)
                .Select(t => new { Data = t.Data.ToString("dd/MM/yyyy HH:mm:ss"), Usuário = t.Usuario, Descrição = t.Descricao }).ToList());
            // Disposing the window when it closes releases it and its grid.
            using (Form janela = criaJanela(titulo, grid, botao("Fechar", DialogResult.Cancel)))
            {
                janela.ShowDialog(this);
            }
        }

        /// <summary>
        /// The user ticks the values to show; true, with the choice written into the options, on OK.
        /// </summary>
        public bool SelecionaOpcoesDeAutoFiltro(SelectableList opcoes)
        {
            var lista = new CheckedListBox { CheckOnClick = true, Dock = DockStyle.Fill };
            foreach (SelectableItem item in opcoes.Itens)
            {
                // Items follow the order of opcoes.Itens, so list index i matches Itens[i].
                lista.Items.Add(item.Texto, item.Selecionado);
            }

            using (Form janela = criaJanela("Filtrar", lista, botao("OK", DialogResult.OK), botao("Cancelar", DialogResult.Cancel)))
            {
                // Cancel or closing the window leaves the options untouched.
                if (janela.ShowDialog(this) != DialogResult.OK)
                {
                    return false;
                }

                for (int i = 0; i < opcoes.Itens.Count; i++)
                {
                    opcoes.Itens[i].Selecionado = lista.GetItemChecked(i);
                }
            }

            return true;
        }

        /// <summary>
        /// Lists the documents linked to one record; Abrir writes the chosen one to the temporary
        /// folder and opens it.
        /// </summary>
        public void ConsultaDocumentosVinculados(string descricao, string tipo, int id)
        {
            // Kept so the Abrir handler can pick the document at the current row's index from this
            // same list.
            var documentos = Servicos2.ListaDocumentos(Login.SessionId, tipo, id);
            var grid = criaGrid(documentos.Select(d => new { d.Nome, Descrição = d.Descricao, Data = d.Data.ToString("dd/MM/yyyy HH:mm"), Usuário = d.Usuario }).ToList());
            Button abrir = botao("Abrir");
            abrir.Click += (s, e) =>
            {
                try
                {
                    // With no current row the exception's message is shown, and nothing is opened.
                    var documento = documentos[grid.CurrentRow?.Index ?? throw new Exception("Nenhum documento selecionado!")];
                    ArquivoTemporario.Abre(documento.Nome, caminho => File.WriteAllBytes(caminho, documento.Conteudo));
                }
                catch (Exception ex)
                {
                    showMessage(ex);
                }
            };
            using (Form janela = criaJanela($"Documentos vinculados - {descricao}", grid, abrir, botao("Fechar", DialogResult.Cancel)))
            {
                janela.ShowDialog(this);
            }
        }

        /// <summary>
        /// Writes the grid's visible columns and rows, as the grid shows them, to a PDF file and opens it.
        /// </summary>
        public void exportToPdf(DataGridView grid, string titulo, string subtitulo, string nomeDoAplicativo, bool paisagem)
        {
            // Hidden columns are left out, and the rest follow the order on screen rather than the
            // collection order.
            var colunas = grid.Columns.Cast<DataGridViewColumn>().Where(c => c.Visible).OrderBy(c => c.DisplayIndex).ToList();
            var documento = new PdfDocument();
            // WinAnsi holds every letter of Portuguese, and keeps the text plain in the file.
            string familia = Environment.OSVersion.Platform == PlatformID.Win32NT ? "Arial" : "DejaVu Sans";
            // Every font is created with WinAnsi encoding and the same family; only size and style
            // vary.
            Func<double, XFontStyle, XFont> criaFonte = (tamanho, estilo) => new XFont(familia, tamanho, estilo, new XPdfFontOptions(PdfFontEncoding.WinAnsi));
            XFont fonte = criaFonte(7, XFontStyle.Regular);
            XFont negrito = criaFonte(7, XFontStyle.Bold);
            PdfPage pagina = null;
            XGraphics grafico = null;
            double y = 0;
            // Margin in points, used on every side and as the bottom limit for rows.
            double margem = 30;
            double[] larguras = null;

            // Each cell is written as the lines it is given, one under the other, clipped to its column.
            Action<IEnumerable<string[]>, XFont> escreveLinha = (celulas, fonteDaLinha) =>
            {
                double x = margem;
                // altura starts at 1, so even a row of empty cells moves y down by 12.
                int i = 0, altura = 1;
                foreach (string[] textos in celulas)
                {
                    // Row height is the tallest cell. A header of "Data\nEmissão" has 2 lines, so
                    // y advances 24.
                    altura = Math.Max(altura, textos.Length);
                    grafico.Save();
                    // The clip is 2 points narrower than the column, which keeps long text from
                    // running into the next column.
                    grafico.IntersectClip(new XRect(x, y, larguras[i] - 2, 12 * textos.Length));
                    for (int k = 0; k < textos.Length; k++)
                    {
                        grafico.DrawString(textos[k] ?? string.Empty, fonteDaLinha, XBrushes.Black, new XRect(x, y + 12 * k, larguras[i] - 2, 12), XStringFormats.TopLeft);
                    }

                    grafico.Restore();
                    x += larguras[i++];
                }

                // Each text line is 12 points high.
                y += 12 * altura;
            };
            Action novaPagina = () =>
            {
                pagina = documento.AddPage();
                pagina.Size = PageSize.A4;
                pagina.Orientation = paisagem ? PageOrientation.Landscape : PageOrientation.Portrait;
                grafico = XGraphics.FromPdfPage(pagina);
                // Using at least 1 avoids dividing by zero when the widths sum to 0. Widths scale
                // to the printable width: on portrait A4 (about 595 points), columns of 100 and
                // 300 become about 134 and 401 points out of 535.
                double total = Math.Max(1, colunas.Sum(c => c.Width));
                larguras = colunas.Select(c => c.Width * (pagina.Width.Point - 2 * margem) / total).ToArray();
                // The title block takes 40 points before the header: the name sits at 10, and the
                // title with its optional subtitle at 26.
                y = margem;
                grafico.DrawString(nomeDoAplicativo, criaFonte(12, XFontStyle.Bold), XBrushes.Black, margem, y + 10);
                grafico.DrawString(titulo + (string.IsNullOrEmpty(subtitulo) ? string.Empty : " - " + subtitulo), criaFonte(10, XFontStyle.Regular), XBrushes.Black, margem, y + 26);
                y += 40;
                // A header that the grid shows on two lines is written on two lines.
                escreveLinha(colunas.Select(c => c.HeaderText.Split('\n')), negrito);
            };

            novaPagina();
            foreach (DataGridViewRow linha in grid.Rows)
            {
                // Checked before each row; a new page writes the title and header again.
                if (y > pagina.Height.Point - margem)
                {
                    novaPagina();
                }

                // FormattedValue gives the text as the grid displays it, and a null becomes an
                // empty string.
                escreveLinha(colunas.Select(c => new[] { Convert.ToString(linha.Cells[c.Index].FormattedValue) }), fonte);
            }

            // documento.Save serves as the callback that writes the file at the given path.
            ArquivoTemporario.Abre(titulo + ".pdf", documento.Save);
        }

        private static DataGridView criaGrid(object linhas)
        {
            // Columns first fit their cells; the handler below then turns Descrição into a fill
            // column.
            var grid = new DataGridView
            {
                DataSource = linhas,
                Dock = DockStyle.Fill,
                ReadOnly = true,
                AllowUserToAddRows = false,
                RowHeadersVisible = false,
                SelectionMode = DataGridViewSelectionMode.FullRowSelect,
                AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.AllCells
            };

            // The description takes the width that the other columns, fitted to their cells, leave.
            grid.ColumnAdded += (sender, e) => e.Column.AutoSizeMode = e.Column.Name == "Descrição" ? DataGridViewAutoSizeColumnMode.Fill : DataGridViewAutoSizeColumnMode.NotSet;
            return grid;
        }

        private Form criaJanela(string titulo, Control conteudo, params Button[] botoes)
        {
            var rodape = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            // The flow runs right to left, so the buttons are reversed to appear left to right in
            // the order given: (Abrir, Fechar) puts Fechar at the right edge.
            rodape.Controls.AddRange(Enumerable.Reverse(botoes).ToArray());
            // Escape triggers the last button; each caller passes a button with
            // DialogResult.Cancel last.
            var janela = new Form
            {
                Text = titulo,
                Size = new System.Drawing.Size(900, 400),
                StartPosition = FormStartPosition.CenterParent,
                ShowInTaskbar = false,
                CancelButton = botoes.Last()
            };
            // Docking works from the last control added, so the footer claims the bottom before
            // the content fills the rest.
            janela.Controls.Add(conteudo);
            janela.Controls.Add(rodape);
            // The temporary window gets the same Mono adjustment as the screens.
            janela.Load += (sender, e) => CompatibilidadeMono.AoCarregar(janela);
            return janela;
        }

        private static Button botao(string texto, DialogResult resultado = DialogResult.None)
        {
            // The default None means a button like Abrir runs its handler without closing the
            // window.
            return new Button { Text = texto, DialogResult = resultado };
        }
    }
}
