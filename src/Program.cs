using System;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using CydaLor.Views;
using Domain.entity;
using Facilities.Caches;
using Facilities.classes;
using Presentation.Infra.Context;
using WebserviceClients.Services;

namespace CydaLor
{
    internal static class Program
    {
        /// <summary>
        /// Signs in as CYDALOR_USUARIO (the service stand-in's first user when unset), then opens the
        /// agenda screen; "obrigacao [ID] [consulta]" opens instead the obligation dialog, for a new
        /// obligation or for obligation ID, read-only with "consulta".
        /// </summary>
        [STAThread]
        internal static void Main(string[] args)
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            try
            {
                Login.Autentica(Environment.GetEnvironmentVariable("CYDALOR_USUARIO"));

                if (args.FirstOrDefault() != "obrigacao")
                {
                    Application.Run(new ObrigacoesAgendadasView());
                    return;
                }

                int id = args.Skip(1).Select(a => int.TryParse(a, out int numero) ? numero : 0).FirstOrDefault(n => n > 0);
                new FEditaObrigacao(id > 0 ? Servicos2.ConsultaObrigacao(Login.SessionId, id) : NovaObrigacao(), args.Contains("consulta")).ShowDialog();
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, Context.NomeDoAplicativo, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// A new obligation is active, on day 1 of this month and year, with every active client as
        /// an unmarked row.
        /// </summary>
        internal static Obrigacao NovaObrigacao()
        {
            return new Obrigacao
            {
                Ativo = true,
                Dia = 1,
                MesInicial = DateTime.Today.Month,
                AnoInicial = DateTime.Today.Year,
                ClienteObrigacoes = Cache.ClienteFornecedorCache.ClientesAtivos
                    .Select(c => new ClienteObrigacao { IdCliente = c.Id, NomeDoCliente = c.Nome, CnpjCpfDoCliente = c.CnpjCpf })
                    .ToList()
            };
        }
    }
}
