/*
 * Shows scheduled obligations in a grid bound to the view model's list and forwards each toolbar
 * button, menu item, shortcut key and grid click to that view model, usually with the indexes of
 * the selected rows. The view model gets the form itself, and the two dialog methods of the view
 * interface open modal editors and report whether the user confirmed. On load the form sets data
 * sources, bindings and permissions, builds the filter menu from the grid columns and applies
 * saved column preferences. The search box is debounced by the timer, so the view model receives
 * the search text only after typing pauses.
 */
using DataTransfer.DTO;
using Facilities.classes;
using IxsaVan.cadastro.Views;
using IxsaVan.generico;
using IxsaVan.selecao;
using CydaLor.Interfaces;
using CydaLor.ViewModels;
using Presentation.Infra.Context;
using System;
using System.Windows.Forms;

namespace CydaLor.Views
{
    public partial class ObrigacoesAgendadasView : GenericFormChild, IObrigacoesAgendadasView
    {
        private readonly ObrigacoesAgendadasViewModel viewModel;

        public ObrigacoesAgendadasView()
        {
            InitializeComponent();

            // The view model is created after InitializeComponent and receives this form, so the
            // controls exist before anything can reach them through the view interface.
            viewModel = new ObrigacoesAgendadasViewModel(this);
        }

        public override void AtribuiDataSources()
        {
            // Replaces the designer's bindingSource as the grid source; because
            // AutoGenerateColumns is false, only the designer columns appear, matched to the list
            // items by DataPropertyName.
            grid.DataSource = viewModel.Obrigacoes;
        }

        public override void AtribuiDataBindings()
        {
            // The clickable period label shows the view model's DescricaoDoPeriodo, so the period
            // text is never set directly in this form.
            lbDescricaoDoPeriodo.DataBindings.Add("Text", viewModel, "DescricaoDoPeriodo");
        }

        public override void AtribuiPermissoes()
        {
            // Each button is enabled only when Login.PodeAcessar allows its code; the Insert,
            // Delete and F2 shortcuts and the double-click edit check these same Enabled flags.
            btGerarAgenda.Enabled = Facilities.classes.Login.PodeAcessar(598);
            btIncluir.Enabled = Facilities.classes.Login.PodeAcessar(395);
            btAlterar.Enabled = Facilities.classes.Login.PodeAcessar(391);
            btExcluir.Enabled = Facilities.classes.Login.PodeAcessar(397);

            // Attachment actions are hidden, not disabled, based on view model flags.
            btAnexar.Visible = viewModel.IsAnexacaoDeDocumentosVisivel;
            mnConsultarAnexo.Visible = viewModel.IsConsultaDeAnexosVisivel;
        }

        public bool EditaObrigacaoAgendada(ObrigacaoAgendadaDTO obrigacaoAgendada, bool modoConsulta)
        {
            // The using block disposes the dialog; the result is true only when it closes with OK.
            using (var view = new ObrigacaoAgendadaView(obrigacaoAgendada, modoConsulta))
            {
                return view.ShowDialog() == DialogResult.OK;
            }
        }

        public bool EditaGeracaoDeAgenda()
        {
            using (var view = new GeracaoDeAgendaView())
            {
                return view.ShowDialog() == DialogResult.OK;
            }
        }

        private void view_Load(object sender, EventArgs e)
        {
            AtribuiDataSources();
            AtribuiDataBindings();
            AtribuiPermissoes();

            foreach (DataGridViewColumn column in grid.Columns)
            {
                // One filter item per grid column; its Tag holds the column's DataPropertyName,
                // which the filter drop-down handlers later read back.
                btFiltrar.DropDownItems.Add(column.HeaderText).Tag = column.DataPropertyName;
            }

            // Preferences are keyed by the form's type name, the same key the column selection
            // dialog receives.
            PreferenciasDeColunasCache.AplicaPreferencias(GetType().Name, grid.Columns);
            DataGridFacilities.WrapColumnHeaders(grid);
        }

        private void view_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so the form sees these keys before the focused control.
            switch (e.KeyCode)
            {
                case Keys.Insert:
                    if (btIncluir.Enabled) btIncluir_Click(btIncluir, e);
                    break;
                case Keys.Delete:
                    // Delete acts only while the grid has focus, so pressing Delete in the search
                    // box still edits its text.
                    if (grid.Focused && btExcluir.Enabled) btExcluir_Click(btExcluir, e);
                    break;
                case Keys.F2:
                    if (btAlterar.Enabled) btAlterar_Click(btAlterar, e);
                    break;
                case Keys.Escape:
                    Close();
                    break;
                case Keys.F5:
                    btAtualizar_Click(btAtualizar, null);
                    break;
                case Keys.F6:
                    mnExportarParaExcel_Click(mnExportarParaExcel, null);
                    break;
                case Keys.F7:
                    mnExportarParaPdf_Click(mnExportarParaPdf, null);
                    break;
            }
        }

        private void btGerarAgenda_Click(object sender, EventArgs e)
        {
            viewModel.GeraAgenda();
        }

        private void mnExportarParaPdf_Click(object sender, EventArgs e)
        {
            try
            {
                showWaitCursor();
                // The export uses the form title and the application name from Context.
                exportToPdf(grid, Text, null, Context.NomeDoAplicativo, true);
            }
            catch (Exception ex)
            {
                showMessage(ex);
            }
            finally
            {
                showDefaultCursor();
            }
        }

        private void mnExportarParaExcel_Click(object sender, EventArgs e)
        {
            try
            {
                showWaitCursor();
                ExcelUtility.XlsViewer.View(this.grid, Context.NomeDoAplicativo, this.Text);
            }
            catch (Exception ex)
            {
                showMessage(ex);
            }
            finally
            {
                showDefaultCursor();
            }
        }

        private void btAtualizar_Click(object sender, EventArgs e)
        {
            viewModel.AtualizaView();
        }

        private void btFiltrar_DropDownOpening(object sender, EventArgs e)
        {
            foreach (ToolStripItem filtroItem in btFiltrar.DropDownItems)
            {
                // Marks each filter item with the first image list entry when the view model
                // reports a filter active for that column, and clears the mark otherwise.
                filtroItem.Image = viewModel.FiltroAtivado(filtroItem.Tag as string) ? imageList.Images[0] : null;
            }
        }

        private void btFiltrar_DropDownItemClicked(object sender, ToolStripItemClickedEventArgs e)
        {
            var dataPropertyName = e.ClickedItem.Tag as string;
            viewModel.Filtra(dataPropertyName);
        }

        private void btIncluir_Click(object sender, EventArgs e)
        {
            viewModel.IncluiObrigacaoAgendada();
            // Selects the last grid row after the view model adds an item.
            DataGridFacilities.SelectRow(grid, grid.RowCount - 1);
        }

        private void btAlterar_Click(object sender, EventArgs e)
        {
            viewModel.AlteraObrigacaoAgendada(DataGridFacilities.SelectedIndexes(grid));
        }

        private void btExcluir_Click(object sender, EventArgs e)
        {
            viewModel.ExcluiObrigacoesAgendadas(DataGridFacilities.SelectedIndexes(grid));
        }

        private void mnConsultarLog_Click(object sender, EventArgs e)
        {
            viewModel.ConsultaLog(DataGridFacilities.SelectedIndexes(grid));
        }

        private void mnConsultar_Click(object sender, EventArgs e)
        {
            viewModel.ConsultaObrigacaoAgendada(DataGridFacilities.SelectedIndexes(grid));
        }

        private void mnSelecionarColunas_Click(object sender, EventArgs e)
        {
            using (var view = new FSelecionaColunas(GetType().Name, grid.Columns))
            {
                // Cancelling skips the grid refresh; on OK the dialog has already applied the
                // chosen columns to grid.Columns.
                if (view.ShowDialog() != DialogResult.OK) return;
            }

            grid.Refresh();
        }

        private void grid_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // Without edit permission a double-click falls back to the read-only consult action.
            if (btAlterar.Enabled)
                btAlterar_Click(btAlterar, null);
            else
                mnConsultar_Click(mnConsultar, null);
        }

        private void grid_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Sorting is delegated to the view model using the clicked column's DataPropertyName;
            // most designer columns are set NotSortable.
            viewModel.Ordena(grid.Columns[e.ColumnIndex].DataPropertyName);
        }

        private void lbDescricaoDoPeriodo_Click(object sender, EventArgs e)
        {
            try
            {
                // Both dates are always considered, and the dialog starts from the view model's
                // current range.
                var periodo = new PeriodoDTO
                {
                    ConsiderarDataFinal = true,
                    ConsiderarDataInicial = true,
                    DataFinal = viewModel.DataFinal,
                    DataInicial = viewModel.DataInicial
                };

                var view = new PeriodoView(periodo, 730);
                view.ShowDialog();
                view.Dispose();

                // Dates are copied back from the same periodo instance the dialog edited, and only
                // when it ended with OK.
                if (view.DialogResult != DialogResult.OK) return;

                viewModel.DataInicial = periodo.DataInicial;
                viewModel.DataFinal = periodo.DataFinal;

                viewModel.AtualizaView();
            }
            catch (Exception exception)
            {
                showMessage(exception);
            }
            finally
            {
                showDefaultCursor();
            }
        }

        private void tbLocalizar_KeyDown(object sender, KeyEventArgs e)
        {
            // Down arrow moves focus from the search box to the grid; Handled stays false so the
            // key is not consumed.
            if (e.KeyCode == Keys.Down) grid.Focus();
            e.Handled = false;
        }

        private void tbLocalizar_TextChanged(object sender, EventArgs e)
        {
            // Restarting the timer on every change makes it tick only after typing pauses; typing
            // three letters quickly gives a single tick, 750 ms after the last one.
            timer.Stop();
            timer.Start();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            try
            {
                // Stopping first makes each pause produce one search rather than a repeat every
                // interval.
                timer.Stop();

                showWaitCursor();

                viewModel.TextoBusca = tbLocalizar.Text;
            }
            catch (Exception exception)
            {
                showMessage(exception);
            }
            finally
            {
                showDefaultCursor();
            }
        }

        private void btAnexar_Click(object sender, EventArgs e)
        {
            viewModel.AnexaDocumentos(DataGridFacilities.SelectedIndexes(grid));
        }

        private void mnConsultarAnexo_Click(object sender, EventArgs e)
        {
            viewModel.ConsultaAnexos(DataGridFacilities.SelectedIndexes(grid));
        }
    }
}
