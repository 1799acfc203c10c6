/*
 * Dialog that edits a PeriodoDTO with two date pickers at fixed positions. The dates are written
 * into the caller's DTO only after both checks pass, and then confirma runs. Subclasses override
 * confirma to act on the period and call the base method to close. Any exception, from the checks
 * or from an override, is shown and leaves the dialog open with the DTO already updated.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DataTransfer.DTO;
using GRBase.generico;

namespace IxsaVan.selecao
{
    /// <summary>
    /// Edits the two dates of the period in place; OK only when the end is not before the start and
    /// the span is at most the given number of days.
    /// </summary>
    public class PeriodoView : GenericFormModal
    {
        private readonly PeriodoDTO periodo;
        /// <summary>
        /// Maximum number of days between the two dates; int.MaxValue means no limit.
        /// </summary>
        private readonly int dias;
        private readonly DateTimePicker dtInicial = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "dd/MM/yyyy", Location = new Point(50, 12), Width = 110 };
        private readonly DateTimePicker dtFinal = new DateTimePicker { Format = DateTimePickerFormat.Custom, CustomFormat = "dd/MM/yyyy", Location = new Point(50, 42), Width = 110 };

        public PeriodoView(PeriodoDTO periodo, int dias)
        {
            this.periodo = periodo;
            this.dias = dias;
            this.Text = "Período";
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.StartPosition = FormStartPosition.CenterParent;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ShowInTaskbar = false;
            this.ClientSize = new Size(260, 115);
            // The pickers keep any time in the DTO, but every comparison and write-back uses only
            // the date.
            this.dtInicial.Value = periodo.DataInicial;
            this.dtFinal.Value = periodo.DataFinal;

            // Exposed so subclasses can relabel it. It has no DialogResult, so it closes only
            // through confirma.
            this.BtConfirmar = new Button { Text = "OK", Location = new Point(90, 80) };
            this.BtConfirmar.Click += this.btConfirmar_Click;
            var btCancelar = new Button { Text = "Cancelar", DialogResult = DialogResult.Cancel, Location = new Point(175, 80) };
            this.Controls.AddRange(new Control[]
            {
                new Label { Text = "De:", Location = new Point(12, 16), AutoSize = true },
                this.dtInicial,
                new Label { Text = "Até:", Location = new Point(12, 46), AutoSize = true },
                this.dtFinal,
                this.BtConfirmar,
                btCancelar
            });
            this.AcceptButton = this.BtConfirmar;
            this.CancelButton = btCancelar;
        }

        protected Button BtConfirmar { get; }

        /// <summary>
        /// Runs once the period is valid and written into the DTO; closes with OK.
        /// </summary>
        protected virtual void confirma(PeriodoDTO periodoValido)
        {
            this.DialogResult = DialogResult.OK;
        }

        private void btConfirmar_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.dtFinal.Value.Date < this.dtInicial.Value.Date)
                {
                    throw new Exception("A data final é anterior à data inicial!");
                }

                // Counts the days between the dates, not inclusively. For example, 01/03 to 31/03
                // is 30 days and passes with a limit of 30, while 01/03 to 01/04 is 31 days and
                // fails.
                if ((this.dtFinal.Value.Date - this.dtInicial.Value.Date).TotalDays > this.dias)
                {
                    throw new Exception($"O período não pode ultrapassar {this.dias} dias!");
                }

                // The time part is dropped on the way back into the DTO.
                this.periodo.DataInicial = this.dtInicial.Value.Date;
                this.periodo.DataFinal = this.dtFinal.Value.Date;
                this.confirma(this.periodo);
            }
            catch (Exception exception)
            {
                this.showMessage(exception);
            }
        }
    }
}
