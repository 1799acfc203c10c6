/*
 * Edits one scheduled obligation for a dialog view. Every editable property reads and writes
 * straight through to the DTO given to the constructor, so the caller's object holds the edits,
 * and a change notification is raised only when the value really differs. The lookup lists for the
 * form are built from the caches on each read. Salva validates the DTO, stamps its update time and
 * sends it to the remote service, then copies the returned Id and TimeStamp back and closes the
 * view. If the server reports that the obligation is already on the agenda, the user is asked to
 * confirm, and the save is repeated with duplicates allowed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Domain.entity;
using DataTransfer.DTO;
using GRBase.generico;
using GRBase.viewModel;
using CydaLor.Interfaces;
using WebserviceClients.Services;
using Facilities.Caches;
using Facilities.classes;
using Infra.TypeExtension;
using Constants;

namespace CydaLor.ViewModels
{
    public class ObrigacaoAgendadaViewModel : VmBase
    {
        #region Atributos

        /// <summary>
        /// Used for the wait cursor, messages, confirmations and closing the dialog.
        /// </summary>
        private readonly IView view;
        /// <summary>
        /// Held by reference and changed in place, so the caller can read the edited values back
        /// after the dialog closes.
        /// </summary>
        private readonly ObrigacaoAgendadaDTO obrigacaoAgendada;

        #endregion

        #region Propriedades

        public bool IsModoConsulta { get; }

        /// <summary>
        /// Id 0 means the record has not been saved yet, so obligation and client can be picked
        /// only for a new record. Once Salva copies a server Id back, both stay locked.
        /// </summary>
        public bool IsAlteracaoDeObrigacaoPermitida => obrigacaoAgendada.Id == 0;

        public bool IsAlteracaoDeClientePermitida => obrigacaoAgendada.Id == 0;

        public bool IsAlteracaoDeUsuarioPermitida => Login.PodeAcessar(390);

        /// <summary>
        /// The document number is hidden for these three situations. The Situacao setter also
        /// notifies this property, because its value comes from Situacao.
        /// </summary>
        public bool IsNumeroDocumentoVisivel => Situacao != "Cancelada" && Situacao != "Sem movimento" && Situacao != "Sem débito";

        public string[] Situacoes => Constants.Constants.SituacaoDeObrigacao.Situacoes.ToArray();

        /// <summary>
        /// Each read builds a new list that keeps only active obligations, sorted by name.
        /// </summary>
        public List<Obrigacao> Obrigacoes => CacheLocal.Obrigacoes.Where(o => o.Ativo).OrderBy(o => o.Nome).ToList();

        public List<ClienteFornecedorDTO> Clientes => Cache.ClienteFornecedorCache.ClientesAtivos;

        public List<UsuarioDTO> Usuarios => CacheLocal.Usuarios.Where(u => u.Ativo).OrderBy(u => u.Nome).ToList();

        public string DataAgendada
        {
            // DateTime.MinValue stands for no date and shows as an empty string. Any other value
            // is shown as day/month/year with two-digit day and month.
            get => obrigacaoAgendada.DataAgendada == DateTime.MinValue 
                ? string.Empty 
                : obrigacaoAgendada.DataAgendada.ToString("dd/MM/yyyy");
            set
            {
                // The check compares against the formatted text. Typing the same date in the same
                // format therefore skips parsing and notification.
                if (string.Equals(DataAgendada, value))
                {
                    return;
                }

                obrigacaoAgendada.DataAgendada = value.FormatAndParse();
                this.Notify(l => l.DataAgendada);
            }
        }

        public int? IdObrigacao
        {
            get => obrigacaoAgendada.IdObrigacao;
            set
            {
                // object.Equals treats two nulls as equal, so clearing an already empty obligation
                // does nothing.
                if (Equals(IdObrigacao, value))
                {
                    return;
                }

                obrigacaoAgendada.IdObrigacao = value;
                this.Notify(l => l.IdObrigacao);
            }
        }

        public string Nome
        {
            get => obrigacaoAgendada.Nome;
            set
            {
                if (string.Equals(Nome, value))
                {
                    return;
                }

                obrigacaoAgendada.Nome = value;
                this.Notify(l => l.Nome);
            }
        }

        public string TipoDeObrigacao
        {
            get => obrigacaoAgendada.TipoDeObrigacao;
            set
            {
                if (string.Equals(TipoDeObrigacao, value))
                {
                    return;
                }

                obrigacaoAgendada.TipoDeObrigacao = value;
                this.Notify(l => l.TipoDeObrigacao);
            }
        }

        public int IdCliente
        {
            get => obrigacaoAgendada.IdCliente;
            set
            {
                if (IdCliente == value)
                {
                    return;
                }

                obrigacaoAgendada.IdCliente = value;
                this.Notify(l => l.IdCliente);
            }
        }

        public string NomeDoCliente
        {
            get => obrigacaoAgendada.NomeDoCliente;
            set
            {
                if (string.Equals(NomeDoCliente, value))
                {
                    return;
                }

                obrigacaoAgendada.NomeDoCliente = value;
                this.Notify(l => l.NomeDoCliente);
            }
        }

        public string CnpjCpfDoCliente
        {
            get => obrigacaoAgendada.CnpjCpfDoCliente;
            set
            {
                if (string.Equals(CnpjCpfDoCliente, value))
                {
                    return;
                }

                obrigacaoAgendada.CnpjCpfDoCliente = value;
                this.Notify(l => l.CnpjCpfDoCliente);
            }
        }

        public int? IdUsuario
        {
            get => obrigacaoAgendada.IdUsuario;
            set
            {
                if (Equals(IdUsuario, value))
                {
                    return;
                }

                obrigacaoAgendada.IdUsuario = value;
                this.Notify(l => l.IdUsuario);
            }
        }

        public string NomeDoUsuario
        {
            get => obrigacaoAgendada.NomeDoUsuario;
            set
            {
                if (string.Equals(NomeDoUsuario, value))
                {
                    return;
                }

                obrigacaoAgendada.NomeDoUsuario = value;
                this.Notify(l => l.NomeDoUsuario);
            }
        }

        public string Situacao
        {
            get => obrigacaoAgendada.Situacao;
            set
            {
                if (string.Equals(Situacao, value))
                {
                    return;
                }

                obrigacaoAgendada.Situacao = value;
                // IsNumeroDocumentoVisivel is notified before Situacao so the document field shows
                // or hides along with the new situation.
                this.Notify(l => l.IsNumeroDocumentoVisivel);
                this.Notify(l => l.Situacao);
            }
        }

        public string NumeroDocumento
        {
            get => obrigacaoAgendada.NumeroDocumento;
            set
            {
                if (string.Equals(NumeroDocumento, value))
                {
                    return;
                }

                obrigacaoAgendada.NumeroDocumento = value;
                this.Notify(l => l.NumeroDocumento);
            }
        }

        public string Observacao
        {
            get => obrigacaoAgendada.Observacao;
            set
            {
                if (string.Equals(Observacao, value))
                {
                    return;
                }

                obrigacaoAgendada.Observacao = value;
                this.Notify(l => l.Observacao);
            }
        }

        #endregion

        #region Construtores

        /// <summary>
        /// modoConsulta is stored once here, and nothing in this class changes it later.
        /// </summary>
        public ObrigacaoAgendadaViewModel(IView view, ObrigacaoAgendadaDTO obrigacaoAgendada, bool modoConsulta)
        {
            this.view = view;
            this.obrigacaoAgendada = obrigacaoAgendada;
            this.IsModoConsulta = modoConsulta;
        }

        #endregion

        #region Metodos Publicos


        /// <summary>
        /// On success the view is closed with true. Any error keeps the dialog open and shows the
        /// error, except the duplicate-agenda error, which offers a second save.
        /// </summary>
        public void Salva()
        {
            try
            {
                view.showWaitCursor();

                
                // Throws one exception whose message lists every missing field. Nothing is stamped
                // or sent when validation fails.
                valida();

                // The stamp is set before the call so that the server receives it together with
                // the record.
                obrigacaoAgendada.DataDaUltimaAtualizacao = DateTime.Now;
                IdentificadorDTO id = Servicos2.SalvaObrigacaoAgendada(Login.SessionId, obrigacaoAgendada);
                // Copying the Id back means a later Salva on the same DTO sends the saved record,
                // not a new one.
                obrigacaoAgendada.Id = id.Id;
                obrigacaoAgendada.TimeStamp = id.TimeStamp;

                view.showDefaultCursor();
                view.Fecha(true);
            }
            catch (Exception e)
            {
                // The server text is upper-cased before matching, so the letter case of the server
                // message does not matter.
                if (!e.Message.ToUpper().Contains("OBRIGAÇÃO JÁ CONSTA NA AGENDA"))
                {
                    view.showMessage(e);
                    return;
                }

                var msg = $"{e.Message}. Confirma novo agendamento?";
                if (view.Confirma(msg))
                {
                    // The recursive call validates and sends again with the flag set. If that
                    // attempt fails for another reason, the inner call shows the error, and each
                    // level's finally restores the cursor.
                    obrigacaoAgendada.IsTolerarDuplicidade = true;
                    Salva();
                }
            }
            finally
            {
                view.showDefaultCursor();
                
            }
        }

      

        #endregion

        #region Metodos Privados

        /// <summary>
        /// Collects every problem, one line each, before throwing. For example, with no date and
        /// IdCliente 0 the message has two lines, "Data não informada!" and "Cliente não
        /// informado!".
        /// </summary>
        private void valida()
        {
            var message = new StringBuilder();

            if (obrigacaoAgendada.DataAgendada <= DateTime.MinValue)
            {
                message.AppendLine("Data não informada!");
            }

            if (string.IsNullOrEmpty(obrigacaoAgendada.Nome))
            {
                message.AppendLine("Obrigação não informada!");
            }

            if (obrigacaoAgendada.IdCliente == 0)
            {
                message.AppendLine("Cliente não informado!");
            }

            // A document number is required only when the situation is "Concluída" and the DTO
            // marks the document as mandatory.
            if (obrigacaoAgendada.Situacao == "Concluída" && obrigacaoAgendada.DocumentoObrigatorio && string.IsNullOrEmpty(obrigacaoAgendada.NumeroDocumento))
            {
                message.AppendLine("Número do documento não informado!");
            }

            if (message.Length > 0)
            {
                throw new Exception(message.ToString());
            }

            
        }

        #endregion
    }
}
