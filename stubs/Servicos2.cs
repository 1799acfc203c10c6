// Stand-in for the office's web service, which cannot be had here. It keeps its data in one XML
// file (the path in CYDALOR_DADOS, else dados.xml in the user's local application-data folder),
// seeded on first use from dados-iniciais.xml beside the program. Sign-in checks no password.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using DataTransfer.DTO;
using DataTransfer.Proxy;
using Domain.entity;
using GRBase.generico;
using Infra.Type;

namespace WebserviceClients.Services
{
    /// <summary>
    /// Each public method here reads the whole XML file again, so every call returns newly
    /// deserialized objects, and a caller changing them changes nothing stored until it passes them
    /// back to a saving method. Every write goes through altera, which holds a lock on the
    /// serializer while it loads the file, resolves the session to its user, runs the change and
    /// writes the whole file back; reads take no lock. Sessions live only in the static dictionary,
    /// so a new process starts with none. New ids are the largest id in the list plus one, or 1
    /// when the list is empty.
    /// </summary>
    public static class Servicos2
    {
        private static readonly Dictionary<string, int> sessoes = new Dictionary<string, int>();
        private static readonly XmlSerializer serializador = new XmlSerializer(typeof(Dados));

        public static string Autentica(string login)
        {
            Usuario usuario = carrega().Usuarios.FirstOrDefault(u => u.Ativo && (string.IsNullOrEmpty(login) || u.Login == login))
                ?? throw new Exception($"Usuário {login} não encontrado ou inativo!");
            string sessionId = Guid.NewGuid().ToString();
            sessoes[sessionId] = usuario.Id;
            return sessionId;
        }

        public static UsuarioDTO ConsultaUsuarioDaSessao(string sessionId)
        {
            Usuario usuario = usuarioDaSessao(carrega(), sessionId);
            return new UsuarioDTO { Id = usuario.Id, Nome = usuario.Nome, Ativo = usuario.Ativo };
        }

        public static List<int> ListaPermissoes(string sessionId) => usuarioDaSessao(carrega(), sessionId).Permissoes;

        public static void SalvaPreferencia(string sessionId, string chave, string valor)
        {
            altera(sessionId, (dados, usuario) =>
            {
                dados.Preferencias.RemoveAll(p => p.IdUsuario == usuario.Id && p.Chave == chave);
                dados.Preferencias.Add(new Preferencia { IdUsuario = usuario.Id, Chave = chave, Valor = valor });
            });
        }

        public static string ConsultaPreferencia(string sessionId, string chave)
        {
            Dados dados = carrega();
            int idUsuario = usuarioDaSessao(dados, sessionId).Id;
            return dados.Preferencias.FirstOrDefault(p => p.IdUsuario == idUsuario && p.Chave == chave)?.Valor;
        }

        public static Dictionary<string, string> ListaParametrosDeSistema(string sessionId)
        {
            return consulta(sessionId, dados => dados.Parametros.ToDictionary(p => p.Chave, p => p.Valor));
        }

        public static List<ClienteFornecedorDTO> ListaClientesAtivos(string sessionId)
        {
            return consulta(sessionId, dados => dados.Clientes.Where(c => c.Ativo).OrderBy(c => c.Nome)
                .Select(c => new ClienteFornecedorDTO { Id = c.Id, Nome = c.Nome, CnpjCpf = c.CnpjCpf }).ToList());
        }

        public static List<UsuarioDTO> ListaUsuarios(string sessionId)
        {
            return consulta(sessionId, dados => dados.Usuarios
                .Select(u => new UsuarioDTO { Id = u.Id, Nome = u.Nome, Ativo = u.Ativo }).ToList());
        }

        public static List<Obrigacao> ListaObrigacoes(string sessionId) => consulta(sessionId, dados => dados.Obrigacoes);

        public static List<string> ListaTiposDeObrigacoes(string sessionId)
        {
            return consulta(sessionId, dados => dados.Obrigacoes.Select(o => o.Tipo).Distinct().OrderBy(t => t).ToList());
        }

        /// <summary>
        /// The obligation with every active client as a row; the linked ones are marked and carry
        /// the link's Id and values.
        /// </summary>
        public static Obrigacao ConsultaObrigacao(string sessionId, int id)
        {
            return consulta(sessionId, dados =>
            {
                Obrigacao obrigacao = dados.Obrigacoes.FirstOrDefault(o => o.Id == id) ?? throw new Exception($"Obrigação {id} não encontrada!");
                var vinculos = obrigacao.ClienteObrigacoes;
                obrigacao.ClienteObrigacoes = dados.Clientes.Where(c => c.Ativo).OrderBy(c => c.Nome).Select(c =>
                    vinculos.FirstOrDefault(v => v.IdCliente == c.Id) ?? new ClienteObrigacao { IdCliente = c.Id }).ToList();
                foreach (ClienteObrigacao linha in obrigacao.ClienteObrigacoes)
                {
                    Cliente cliente = dados.Clientes.First(c => c.Id == linha.IdCliente);
                    linha.Selecionado = linha.Id > 0;
                    linha.NomeDoCliente = cliente.Nome;
                    linha.CnpjCpfDoCliente = cliente.CnpjCpf;
                }

                return obrigacao;
            });
        }

        /// <summary>
        /// Stores the obligation and applies each client row per its State: Inserted adds the link,
        /// Updated changes it, Deleted removes it.
        /// </summary>
        public static Obrigacao SalvaObrigacao(string sessionId, Obrigacao obrigacao)
        {
            return altera(sessionId, (dados, usuario) =>
            {
                Obrigacao anterior = dados.Obrigacoes.FirstOrDefault(o => o.Id == obrigacao.Id && o.Id > 0);
                var vinculos = anterior?.ClienteObrigacoes ?? new List<ClienteObrigacao>();
                int proximoVinculo = dados.Obrigacoes.SelectMany(o => o.ClienteObrigacoes).Select(v => v.Id).DefaultIfEmpty().Max() + 1;
                foreach (ClienteObrigacao linha in obrigacao.ClienteObrigacoes.Where(l => l.State != State.Unchanged))
                {
                    if (linha.State != State.Inserted)
                    {
                        vinculos.RemoveAll(v => v.Id == linha.Id);
                    }

                    if (linha.State != State.Deleted)
                    {
                        vinculos.Add(new ClienteObrigacao
                        {
                            Id = linha.State == State.Inserted ? proximoVinculo++ : linha.Id,
                            IdCliente = linha.IdCliente,
                            Email = linha.Email,
                            Dia = linha.Dia,
                            MesInicial = linha.MesInicial,
                            AnoInicial = linha.AnoInicial
                        });
                    }
                }

                var salva = CloneObject<Obrigacao>.Clone(obrigacao);
                salva.Id = anterior?.Id ?? dados.Obrigacoes.Select(o => o.Id).DefaultIfEmpty().Max() + 1;
                salva.ClienteObrigacoes = vinculos;
                dados.Obrigacoes.RemoveAll(o => o.Id == salva.Id);
                dados.Obrigacoes.Add(salva);
                return salva;
            });
        }

        public static List<ObrigacaoAgendadaProxy> ListaObrigacoesAgendadas(string sessionId, DateTime inicio, DateTime fim, int? idUsuario)
        {
            return consulta(sessionId, dados => dados.Agenda
                .Where(a => a.DataAgendada.Date >= inicio.Date && a.DataAgendada.Date <= fim.Date && (idUsuario == null || a.IdUsuario == idUsuario))
                .OrderBy(a => a.DataAgendada).ThenBy(a => a.Id)
                .Select(a => new ObrigacaoAgendadaProxy
                {
                    Id = a.Id,
                    DataAgendada = a.DataAgendada,
                    Nome = a.Nome,
                    Situacao = a.Situacao,
                    NumeroDocumento = a.NumeroDocumento,
                    DataDaUltimaAtualizacao = a.DataDaUltimaAtualizacao,
                    TipoDeObrigacao = a.TipoDeObrigacao,
                    NomeDoCliente = a.NomeDoCliente,
                    CnpjCpfDoCliente = a.CnpjCpfDoCliente,
                    IdUsuario = a.IdUsuario,
                    NomeDoUsuario = a.NomeDoUsuario,
                    NomeDoUsuarioGestor = dados.Usuarios.FirstOrDefault(u => u.Id == dados.Clientes.FirstOrDefault(c => c.Id == a.IdCliente)?.IdUsuarioGestor)?.Nome
                }).ToList());
        }

        public static ObrigacaoAgendadaDTO ConsultaObrigacaoAgendada(string sessionId, int id)
        {
            return consulta(sessionId, dados => dados.Agenda.FirstOrDefault(a => a.Id == id) ?? throw new Exception($"Agendamento {id} não encontrado!"));
        }

        public static void ExcluiObrigacoesAgendadas(string sessionId, List<int> ids)
        {
            altera(sessionId, (dados, usuario) => dados.Agenda.RemoveAll(a => ids.Contains(a.Id)));
        }

        /// <summary>
        /// Inserts or updates the entry; another entry of the same obligation, client and date is
        /// refused unless IsTolerarDuplicidade is set.
        /// </summary>
        public static IdentificadorDTO SalvaObrigacaoAgendada(string sessionId, ObrigacaoAgendadaDTO obrigacaoAgendada)
        {
            return altera(sessionId, (dados, usuario) =>
            {
                if (!obrigacaoAgendada.IsTolerarDuplicidade && dados.Agenda.Any(a => a.Id != obrigacaoAgendada.Id && mesmoAgendamento(a, obrigacaoAgendada)))
                {
                    throw new Exception($"Obrigação já consta na agenda deste cliente em {obrigacaoAgendada.DataAgendada:dd/MM/yyyy}");
                }

                var salva = CloneObject<ObrigacaoAgendadaDTO>.Clone(obrigacaoAgendada);
                bool inclusao = dados.Agenda.RemoveAll(a => a.Id == salva.Id && a.Id > 0) == 0;
                if (inclusao)
                {
                    salva.Id = dados.Agenda.Select(a => a.Id).DefaultIfEmpty().Max() + 1;
                }

                salva.IsTolerarDuplicidade = false;
                salva.TimeStamp = DateTime.Now.Ticks;
                dados.Agenda.Add(salva);
                registra(dados, usuario, salva, inclusao ? "Inclusão" : "Alteração");
                return new IdentificadorDTO { Id = salva.Id, TimeStamp = salva.TimeStamp };
            });
        }

        /// <summary>
        /// Schedules each active, recurrent obligation for each linked client on every date of its
        /// recurrence inside the period, leaving out the entries already there; returns how many it made.
        /// </summary>
        public static int GeraAgenda(string sessionId, DateTime inicio, DateTime fim)
        {
            return altera(sessionId, (dados, usuario) =>
            {
                int geradas = 0;
                foreach (Obrigacao obrigacao in dados.Obrigacoes.Where(o => o.Ativo && o.Recorrente))
                {
                    foreach (ClienteObrigacao vinculo in obrigacao.ClienteObrigacoes)
                    {
                        Cliente cliente = dados.Clientes.FirstOrDefault(c => c.Id == vinculo.IdCliente);
                        if (cliente == null)
                        {
                            continue;
                        }

                        var responsavel = dados.Usuarios.FirstOrDefault(u => u.Id == cliente.IdUsuarioResponsavel);
                        foreach (DateTime data in AgendaDeObrigacao.Datas(obrigacao, vinculo, inicio.Date, fim.Date))
                        {
                            var nova = new ObrigacaoAgendadaDTO
                            {
                                DataAgendada = data,
                                IdObrigacao = obrigacao.Id,
                                Nome = obrigacao.Nome,
                                TipoDeObrigacao = obrigacao.Tipo,
                                DocumentoObrigatorio = obrigacao.DocumentoObrigatorio,
                                IdCliente = vinculo.IdCliente,
                                NomeDoCliente = cliente.Nome,
                                CnpjCpfDoCliente = cliente.CnpjCpf,
                                IdUsuario = responsavel?.Id,
                                NomeDoUsuario = responsavel?.Nome,
                                Situacao = "Em aberto",
                                DataDaUltimaAtualizacao = DateTime.Now,
                                TimeStamp = DateTime.Now.Ticks
                            };
                            if (dados.Agenda.Any(a => mesmoAgendamento(a, nova)))
                            {
                                continue;
                            }

                            nova.Id = dados.Agenda.Select(a => a.Id).DefaultIfEmpty().Max() + 1;
                            dados.Agenda.Add(nova);
                            registra(dados, usuario, nova, "Inclusão pela geração de agenda");
                            geradas++;
                        }
                    }
                }

                return geradas;
            });
        }

        public static List<Transacao> ListaHistoricoDeTransacoes(string sessionId, string tabela, int id)
        {
            return consulta(sessionId, dados => dados.Transacoes.Where(t => t.Tabela == tabela && t.IdRegistro == id).OrderBy(t => t.Data).ToList());
        }

        public static void SalvaDocumento(string sessionId, string descricao, string tipo, int id, string nome, byte[] conteudo)
        {
            altera(sessionId, (dados, usuario) => dados.Documentos.Add(new Documento
            {
                Id = dados.Documentos.Select(d => d.Id).DefaultIfEmpty().Max() + 1,
                Descricao = descricao,
                Tipo = tipo,
                IdRegistro = id,
                Nome = nome,
                Conteudo = conteudo,
                Data = DateTime.Now,
                Usuario = usuario.Nome
            }));
        }

        public static List<Documento> ListaDocumentos(string sessionId, string tipo, int id)
        {
            return consulta(sessionId, dados => dados.Documentos.Where(d => d.Tipo == tipo && d.IdRegistro == id).OrderBy(d => d.Data).ToList());
        }

        private static bool mesmoAgendamento(ObrigacaoAgendadaDTO a, ObrigacaoAgendadaDTO b)
        {
            return a.IdObrigacao == b.IdObrigacao && a.IdCliente == b.IdCliente && a.DataAgendada.Date == b.DataAgendada.Date;
        }

        private static void registra(Dados dados, Usuario usuario, ObrigacaoAgendadaDTO agendamento, string operacao)
        {
            dados.Transacoes.Add(new Transacao
            {
                Tabela = "AGENDA DE OBRIGAÇÕES",
                IdRegistro = agendamento.Id,
                Data = DateTime.Now,
                Usuario = usuario.Nome,
                Descricao = $"{operacao}: {agendamento.Nome} - {agendamento.NomeDoCliente} - {agendamento.DataAgendada:dd/MM/yyyy} - "
                    + $"{agendamento.Situacao} - {agendamento.NomeDoUsuario} - {agendamento.NumeroDocumento} - {agendamento.Observacao}"
            });
        }

        private static T consulta<T>(string sessionId, Func<Dados, T> leitura)
        {
            Dados dados = carrega();
            usuarioDaSessao(dados, sessionId);
            return leitura(dados);
        }

        private static void altera(string sessionId, Action<Dados, Usuario> alteracao)
        {
            altera(sessionId, (dados, usuario) =>
            {
                alteracao(dados, usuario);
                return 0;
            });
        }

        private static T altera<T>(string sessionId, Func<Dados, Usuario, T> alteracao)
        {
            lock (serializador)
            {
                Dados dados = carrega();
                T resultado = alteracao(dados, usuarioDaSessao(dados, sessionId));
                grava(dados);
                return resultado;
            }
        }

        private static Usuario usuarioDaSessao(Dados dados, string sessionId)
        {
            if (sessionId == null || !sessoes.TryGetValue(sessionId, out int idUsuario))
            {
                throw new Exception("Sessão inválida!");
            }

            return dados.Usuarios.First(u => u.Id == idUsuario);
        }

        private static string arquivo => Environment.GetEnvironmentVariable("CYDALOR_DADOS") is string caminho && caminho.Length > 0
            ? caminho
            : Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "CydaLor", "dados.xml");

        private static Dados carrega()
        {
            string caminho = File.Exists(arquivo) ? arquivo : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "stubs", "dados-iniciais.xml");
            using (var leitor = File.OpenRead(caminho))
            {
                return (Dados)serializador.Deserialize(leitor);
            }
        }

        private static void grava(Dados dados)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(arquivo)));
            using (var escritor = File.Create(arquivo))
            {
                serializador.Serialize(escritor, dados);
            }
        }
    }

    public class Dados
    {
        public List<Usuario> Usuarios { get; set; } = new List<Usuario>();
        public List<Cliente> Clientes { get; set; } = new List<Cliente>();
        public List<Parametro> Parametros { get; set; } = new List<Parametro>();
        public List<Preferencia> Preferencias { get; set; } = new List<Preferencia>();
        public List<Obrigacao> Obrigacoes { get; set; } = new List<Obrigacao>();
        public List<ObrigacaoAgendadaDTO> Agenda { get; set; } = new List<ObrigacaoAgendadaDTO>();
        public List<Transacao> Transacoes { get; set; } = new List<Transacao>();
        public List<Documento> Documentos { get; set; } = new List<Documento>();
    }

    public class Usuario
    {
        public int Id { get; set; }
        public string Login { get; set; }
        public string Nome { get; set; }
        public bool Ativo { get; set; }
        public List<int> Permissoes { get; set; } = new List<int>();
    }

    public class Cliente
    {
        public int Id { get; set; }
        public string Nome { get; set; }
        public string CnpjCpf { get; set; }
        public bool Ativo { get; set; }
        public int IdUsuarioResponsavel { get; set; }
        public int IdUsuarioGestor { get; set; }
    }

    public class Parametro
    {
        public string Chave { get; set; }
        public string Valor { get; set; }
    }

    public class Preferencia
    {
        public int IdUsuario { get; set; }
        public string Chave { get; set; }
        public string Valor { get; set; }
    }

    public class Transacao
    {
        public string Tabela { get; set; }
        public int IdRegistro { get; set; }
        public DateTime Data { get; set; }
        public string Usuario { get; set; }
        public string Descricao { get; set; }
    }

    public class Documento
    {
        public int Id { get; set; }
        public string Tipo { get; set; }
        public int IdRegistro { get; set; }
        public string Descricao { get; set; }
        public string Nome { get; set; }
        public DateTime Data { get; set; }
        public string Usuario { get; set; }
        public byte[] Conteudo { get; set; }
    }
}
