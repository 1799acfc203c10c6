using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DataTransfer.DTO;
using Facilities.Caches;
using Facilities.classes;
using WebserviceClients.Services;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CydaLor.Tests
{
    /// <summary>
    /// Each test starts from the stand-in's seed in a data file of its own, signed in as the given
    /// user, and answers the modal dialogs the program opens.
    /// </summary>
    public abstract class Ambiente : IDisposable
    {
        private readonly Queue<Action<Form>> respostas = new Queue<Action<Form>>();
        private Form respondida;
        private int abertasAoResponder;
        private readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 50 };

        private static readonly string pasta = Path.Combine(Path.GetTempPath(), "cydalor-testes");

        static Ambiente()
        {
            // An xdg-open of the tests' own notes each file the program opens, instead of showing it.
            Directory.CreateDirectory(pasta);
            File.WriteAllText(Path.Combine(pasta, "xdg-open"), "#!/bin/sh\necho \"$1\" >> \"$CYDALOR_ABERTOS\"\n");
            Process.Start("chmod", $"+x \"{Path.Combine(pasta, "xdg-open")}\"").WaitForExit();
            Environment.SetEnvironmentVariable("PATH", pasta + Path.PathSeparator + Environment.GetEnvironmentVariable("PATH"));
        }

        protected Ambiente(string usuario = "ana")
        {
            Thread.CurrentThread.CurrentCulture = new CultureInfo("pt-BR");
            Environment.SetEnvironmentVariable("CYDALOR_DADOS", Path.Combine(pasta, Guid.NewGuid() + ".xml"));
            Environment.SetEnvironmentVariable("CYDALOR_ABERTOS", Path.Combine(pasta, Guid.NewGuid() + ".txt"));
            Login.Autentica(usuario);
            CacheLocal.Obrigacoes = null;
            CacheLocal.TiposDeObrigacoes = null;
            CacheLocal.Usuarios = null;
            Cache.ClienteFornecedorCache.Atualiza();
            timer.Tick += responde;
        }

        /// <summary>
        /// The files the program opened with xdg-open, once there are as many as expected.
        /// </summary>
        protected string[] Abertos(int esperados = 1)
        {
            string lista = Environment.GetEnvironmentVariable("CYDALOR_ABERTOS");
            for (int i = 0; i < 100 && (!File.Exists(lista) || File.ReadAllLines(lista).Length < esperados); i++)
            {
                Thread.Sleep(50);
            }

            return File.Exists(lista) ? File.ReadAllLines(lista) : new string[0];
        }

        /// <summary>
        /// The texts of the message boxes answered so far.
        /// </summary>
        protected List<string> Mensagens { get; } = new List<string>();

        /// <summary>
        /// Each answer is given, in order, to the next modal dialog that opens.
        /// </summary>
        protected void Responde(params Action<Form>[] acoes)
        {
            foreach (var acao in acoes)
            {
                respostas.Enqueue(acao);
            }

            timer.Start();
        }

        protected static Action<Form> Botao(DialogResult resultado) => janela => janela.DialogResult = resultado;

        /// <summary>
        /// Clicks the button with that text once the dialog's own loop runs, so a dialog it opens in
        /// turn gets the next answer.
        /// </summary>
        protected static Action<Form> Clica(string texto, Action<Form> antes = null) => janela =>
        {
            antes?.Invoke(janela);
            Button botao = Controles(janela).OfType<Button>().First(b => b.Text.Replace("&", "") == texto);
            janela.BeginInvoke(new Action(botao.PerformClick));
        };

        protected static IEnumerable<Control> Controles(Control pai)
        {
            return pai.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(Controles(c)));
        }

        protected static T Campo<T>(object objeto, string nome)
        {
            for (var tipo = objeto.GetType(); tipo != null; tipo = tipo.BaseType)
            {
                var campo = tipo.GetField(nome, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
                if (campo != null)
                {
                    return (T)campo.GetValue(objeto);
                }
            }

            throw new MissingFieldException(nome);
        }

        protected static void Chama(object objeto, string metodo, params object[] argumentos)
        {
            objeto.GetType().GetMethod(metodo, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(objeto, argumentos);
        }

        protected static T Abre<T>(T janela) where T : Form
        {
            janela.Show();
            Application.DoEvents();
            return janela;
        }

        protected int Agenda(DateTime data, int idUsuario, string nome = "DCTF", int idCliente = 1, string situacao = "Em aberto", DateTime? atualizacao = null)
        {
            var cliente = Cache.ClienteFornecedorCache.ClientesAtivos.First(c => c.Id == idCliente);
            return Servicos2.SalvaObrigacaoAgendada(Login.SessionId, new ObrigacaoAgendadaDTO
            {
                DataAgendada = data,
                IdObrigacao = nome.Length,
                Nome = nome,
                TipoDeObrigacao = "Federal",
                IdCliente = idCliente,
                NomeDoCliente = cliente.Nome,
                CnpjCpfDoCliente = cliente.CnpjCpf,
                IdUsuario = idUsuario,
                NomeDoUsuario = CacheLocal.Usuarios.First(u => u.Id == idUsuario).Nome,
                Situacao = situacao,
                DataDaUltimaAtualizacao = atualizacao
            }).Id;
        }

        public void Dispose()
        {
            timer.Dispose();
            foreach (Form janela in Application.OpenForms.Cast<Form>().ToList())
            {
                janela.Dispose();
            }
        }

        /// <summary>
        /// Answers the topmost modal dialog, unless it is the one answered last and nothing has
        /// opened or closed since.
        /// </summary>
        private void responde(object sender, EventArgs e)
        {
            var abertas = Application.OpenForms.Cast<Form>().Where(f => f.Modal && f.Visible).ToList();
            Form janela = abertas.LastOrDefault();
            if (janela == null || respostas.Count == 0 || (janela == respondida && abertas.Count == abertasAoResponder))
            {
                return;
            }

            respondida = janela;
            abertasAoResponder = abertas.Count;
            var texto = janela.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(janela) as string;
            if (texto != null)
            {
                Mensagens.Add(texto);
            }

            respostas.Dequeue()(janela);
            if (respostas.Count == 0)
            {
                timer.Stop();
            }
        }
    }
}
