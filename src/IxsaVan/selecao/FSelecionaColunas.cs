/*
 * Dialog that lists a grid's columns, with header line breaks turned into spaces, ticked when
 * visible. OK sets each column's Visible from its tick, saves the columns through
 * PreferenciasDeColunasCache under the form name, and then closes with OK. Cancelar changes
 * nothing.
 */
using System;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Facilities.classes;
using GRBase.generico;

namespace IxsaVan.selecao
{
    /// <summary>
    /// Ticks the visible columns; OK applies the choice and keeps it as the user's preference.
    /// </summary>
    public class FSelecionaColunas : GenericFormModal
    {
        private readonly string formulario;
        private readonly DataGridViewColumnCollection columns;
        private readonly CheckedListBox lista = new CheckedListBox { CheckOnClick = true, Dock = DockStyle.Fill };

        public FSelecionaColunas(string formulario, DataGridViewColumnCollection columns)
        {
            this.formulario = formulario;
            this.columns = columns;
            this.Text = "Selecionar colunas";
            this.StartPosition = FormStartPosition.CenterParent;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(260, 320);
            foreach (DataGridViewColumn column in columns)
            {
                // Items are added in collection order, so item i matches the column whose Index is
                // i.
                this.lista.Items.Add(column.HeaderText.Replace("\n", " "), column.Visible);
            }

            // OK has no DialogResult, so the dialog closes only after the preference has been
            // saved.
            var btOk = new Button { Text = "OK" };
            btOk.Click += this.btOk_Click;
            var btCancelar = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel };
            var rodape = new FlowLayoutPanel { Dock = DockStyle.Bottom, FlowDirection = FlowDirection.RightToLeft, Height = 34 };
            rodape.Controls.AddRange(new Control[] { btCancelar, btOk });
            this.Controls.Add(this.lista);
            this.Controls.Add(rodape);
            this.AcceptButton = btOk;
            this.CancelButton = btCancelar;
        }

        private void btOk_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (DataGridViewColumn column in this.columns.Cast<DataGridViewColumn>().ToList())
                {
                    // Relies on list position matching column Index, as set up in the constructor.
                    column.Visible = this.lista.GetItemChecked(column.Index);
                }

                // If saving throws, the columns are already changed, but the message is shown and
                // the dialog stays open.
                PreferenciasDeColunasCache.SalvaPreferencias(this.formulario, this.columns);
                this.DialogResult = DialogResult.OK;
            }
            catch (Exception exception)
            {
                this.showMessage(exception);
            }
        }
    }
}
