/*
 * Period dialog that, on Gerar, asks the service to generate the agenda for the chosen dates and
 * reports how many entries were scheduled. It starts on today through one month ahead, and
 * int.MaxValue leaves the span unlimited.
 */
using System;
using System.Windows.Forms;
using DataTransfer.DTO;
using Facilities.classes;
using IxsaVan.selecao;
using Presentation.Infra.Context;
using WebserviceClients.Services;

namespace IxsaVan.cadastro.Views
{
    /// <summary>
    /// A period for which the service generates the agenda of the recurrent obligations.
    /// </summary>
    public class GeracaoDeAgendaView : PeriodoView
    {
        public GeracaoDeAgendaView()
            : base(new PeriodoDTO { DataInicial = DateTime.Today, DataFinal = DateTime.Today.AddMonths(1) }, int.MaxValue)
        {
            this.Text = "Gerar agenda";
            this.BtConfirmar.Text = "Gerar";
        }

        protected override void confirma(PeriodoDTO periodoValido)
        {
            try
            {
                this.showWaitCursor();
                // A service exception skips the message and the close, and reaches PeriodoView's
                // click handler, which shows it and keeps the dialog open.
                int geradas = Servicos2.GeraAgenda(Login.SessionId, periodoValido.DataInicial, periodoValido.DataFinal);
                this.showDefaultCursor();
                MessageBox.Show(this, $"{geradas} obrigação(ões) agendada(s).", Context.NomeDoAplicativo, MessageBoxButtons.OK, MessageBoxIcon.Information);
                // Closing with OK comes only after the count has been shown.
                base.confirma(periodoValido);
            }
            finally
            {
                // Restores the cursor even when the service call throws.
                this.showDefaultCursor();
            }
        }
    }
}
