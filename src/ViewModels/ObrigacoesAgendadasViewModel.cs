/*
 * Shows the scheduled obligations in a date range as a bound grid and lets the user add, edit,
 * view, delete, sort, filter, search and attach documents. recuperaObrigacoes fetches proxies from
 * the remote service into a field. carregaObrigacoes wraps each proxy in an ObrigacaoVM row, hands
 * the rows to the filter manager as original data, and replaces the bound list with the filtered
 * result, reapplying the search text. Edits go through view dialogs that work on a DTO. After a
 * dialog is accepted, adapta copies the DTO into a row's proxy and the bindings are reset. The
 * date range is saved as user preferences, and changing it does not reload the list until
 * AtualizaView runs. Every index the view passes in is a position in the bound Obrigacoes list.
 */
using Domain.selectable;
using DataTransfer.DTO;
using DataTransfer.Proxy;
using Domain.service;
using GRBase.generico;
using GRBase.viewModel;
using CydaLor.Interfaces;
using System;
using System.Collections.Generic;
using System.Linq;
using Facilities.Caches;
using Facilities.classes;
using WebserviceClients.Services;
using Infra.Type;
using Infra.TypeExtension;
using GRBase.servicos;

namespace CydaLor.ViewModels
{
    public class ObrigacoesAgendadasViewModel : VmBase
    {
        #region Atributos

        private readonly IObrigacoesAgendadasView view;
        private DateTime dataInicial;
        private DateTime dataFinal;
        /// <summary>
        /// This is the last result fetched from the server. If a fetch throws, the assignment is
        /// skipped and the previous list stays, so carregaObrigacoes rebuilds from old data.
        /// </summary>
        private List<ObrigacaoAgendadaProxy> obrigacoes;
        private string textoBusca;
        /// <summary>
        /// Keeps the full row set and the chosen options for each property. FilteredData is the
        /// subset that passes every active filter.
        /// </summary>
        private readonly FilterManager<ObrigacaoVM> filterManager = new FilterManager<ObrigacaoVM>();
        #endregion

        #region Propriedades

        /// <summary>
        /// Grid row wrapper that reads live from its proxy. Values changed by adapta therefore
        /// appear as soon as the bindings are reset, without building a new row.
        /// </summary>
        public class ObrigacaoVM : VmBase
        {
            public ObrigacaoAgendadaProxy Proxy { get; }
            public int Id => Proxy.Id;
            public DateTime DataAgendada => Proxy.DataAgendada;
            public string Nome => Proxy.Nome;
            public string Situacao => Proxy.Situacao;
            public string NumeroDocumento => Proxy.NumeroDocumento;
            public DateTime? DataDaUltimaAtualizacao => Proxy.DataDaUltimaAtualizacao;
            public string TipoDeObrigacao => Proxy.TipoDeObrigacao;
            public string NomeDoCliente => Proxy.NomeDoCliente;
            public string CnpjCpfDoCliente => Proxy.CnpjCpfDoCliente.FormataCnpjCpf();
            public int? IdUsuario => Proxy.IdUsuario;
            public string NomeDoUsuario => Proxy.NomeDoUsuario;
            public string NomeDoUsuarioGestor => Proxy.NomeDoUsuarioGestor;
            /// <summary>
            /// Whole days from today to the scheduled date: 3 for a date three days ahead, 0 for
            /// today, negative for past dates. Days truncates toward zero, so any time of day on
            /// DataAgendada never adds a day.
            /// </summary>
            public int DiasFaltantes => Proxy.DataAgendada.Subtract(DateTime.Today).Days;
            public ObrigacaoVM() { }
            public ObrigacaoVM(ObrigacaoAgendadaProxy proxy) => this.Proxy = proxy;
        }

        public string TextoBusca
        {
            get => textoBusca;
            set
            {
                if (String.Equals(TextoBusca, value))
                {
                    return;
                }
                textoBusca = value;
                this.Notify(l => l.TextoBusca);
                // The search runs on the bound list as it currently is, already filtered, and
                // leaves the filter manager untouched.
                this.Obrigacoes.Search(textoBusca);


            }
        }

        public DateTime DataInicial
        {
            get => dataInicial;
            set
            {
                if (dataInicial.Equals(value))
                {
                    return;
                }

                // Only the date part is kept, marked as UTC. A value carrying a time of day is
                // unequal to the stored one, so the check above lets it through.
                dataInicial = DateTime.SpecifyKind(value.Date, DateTimeKind.Utc);
                this.Notify(l => l.DescricaoDoPeriodo);
                this.Notify(l => DataInicial);
                // Saved so that the constructor restores the same start date next time. No data is
                // fetched here.
                Login.SetPreferencia("ObrigacoesAgendadasDataInicial", dataInicial);
                notify("DescricaoDoPeriodo");
                
            }
        }

        public DateTime DataFinal
        {
            get => dataFinal;
            set
            {
                if (dataFinal.Equals(value))
                {
                    return;
                }

                dataFinal = DateTime.SpecifyKind(value.Date, DateTimeKind.Utc);
                this.Notify(l => l.DescricaoDoPeriodo);
                this.Notify(l => DataFinal);
                Login.SetPreferencia("ObrigacoesAgendadasDataFinal", dataFinal);
                notify("DescricaoDoPeriodo");
                

            }
        }

        /// <summary>
        /// Both dates use two-digit day and month and a four-digit year, for example "De dd/MM/yyyy
        /// a dd/MM/yyyy".
        /// </summary>
        public string DescricaoDoPeriodo => $"De {dataInicial:dd/MM/yyyy} a {dataFinal:dd/MM/yyyy}";

        /// <summary>
        /// When the permission check passes this is null and the listing is not limited by user.
        /// Otherwise only the logged-in user's id is sent.
        /// </summary>
        public int? IdUsuario => Login.PodeAcessar(390) ? null : (int?)Login.IdUsuario;

        public bool IsAnexacaoDeDocumentosVisivel => Login.PodeAcessar(684);

        public bool IsConsultaDeAnexosVisivel => Login.PodeAcessar(685);

        public ExtendedBindingList<ObrigacaoVM> Obrigacoes { get; } = new ExtendedBindingList<ObrigacaoVM>();

        #endregion

        #region Construtores

        /// <summary>
        /// The dates are restored from preferences, defaulting to today and one month ahead. The
        /// data is then loaded at once, so building this object already calls the remote service
        /// and the view.
        /// </summary>
        public ObrigacoesAgendadasViewModel(IObrigacoesAgendadasView view)
        {
            this.view = view;
            this.DataInicial = Login.GetPreferenciaAsDateTime("ObrigacoesAgendadasDataInicial", DateTime.Today);
            this.DataFinal = Login.GetPreferenciaAsDateTime("ObrigacoesAgendadasDataFinal", DateTime.Today.AddMonths(1));
            this.AtualizaView();

         
        }

        #endregion

        #region Metodos Publicos


        /// <summary>
        /// Refreshes two shared caches and sets three local cache lists to null before fetching and
        /// rebuilding the grid. Errors are shown, and the cursor is always restored.
        /// </summary>
        public void AtualizaView()
        {
            try
            {
                view.showWaitCursor();
                Cache.Atualiza(new List<CacheBase>
                {
                    Cache.ParametroDeSistemaCache,
                    Cache.ClienteFornecedorCache
                });
                CacheLocal.Obrigacoes = null;
                CacheLocal.TiposDeDocumentos = null;
                CacheLocal.Usuarios = null;
                // recuperaObrigacoes catches its own errors, so carregaObrigacoes still runs
                // afterwards on whatever list the field holds.
                recuperaObrigacoes();
                carregaObrigacoes();
            
            }
            catch (Exception e)
            {
                view.showMessage(e);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        public void ConsultaLog(IEnumerable<int> indices)
        {
            try
            {
                // Exactly one row must be selected, and each violation is reported with its own
                // message. An index outside the list makes ElementAt throw, which is reported as
                // "Seleção incorreta!".
                if (!indices.Any())
                {
                    view.showInfo("Nenhuma obrigação selecionada!");
                    return;
                }
                if (indices.Count() > 1)
                {
                    view.showInfo("Para esta operação selecione apenas uma obrigação!");
                    return;
                }

                ObrigacaoVM obrigacaoVm = Obrigacoes.ElementAt(indices.First());

                string titulo = $"Agendamento {obrigacaoVm.Id}";
                view.ApresentaHistoricoDeTransacoes("AGENDA DE OBRIGAÇÕES", obrigacaoVm.Id, titulo);
            }
            catch (ArgumentOutOfRangeException)
            {
                view.showMessage("Seleção incorreta!");
            }
            catch (Exception e)
            {
                view.showMessage(e);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        public void GeraAgenda()
        {
            try
            {

                // The list is reloaded only when the generation dialog returns true. Cancelling
                // leaves the grid unchanged.
                if (!view.EditaGeracaoDeAgenda())
                {
                    return;
                }

                recuperaObrigacoes();
                carregaObrigacoes();
            }
            catch (Exception e)
            {
                view.showMessage(e);
            }
            finally
            {

                view.showDefaultCursor();
            }
        }

        public void IncluiObrigacaoAgendada()
        {
            try
            {
                // A new record defaults to today and "Em aberto". The user is pre-filled with the
                // logged-in user only when the permission check fails, matching the IdUsuario rule
                // used for the listing.
                var obrigacaoAgendada = new ObrigacaoAgendadaDTO
                {
                    DataAgendada = DateTime.Today,
                    IdUsuario = Login.PodeAcessar(390) ? null : (int?)Login.IdUsuario,
                    NomeDoUsuario = Login.PodeAcessar(390) ? null : Login.Usuario.Nome,
                    Situacao = "Em aberto"
                };

                if (!view.EditaObrigacaoAgendada(obrigacaoAgendada, false))
                {
                    return;
                }

                // The new row is added to the bound list without a fetch. The filter manager's
                // original data picks it up only at the next carregaObrigacoes.
                var proxy = new ObrigacaoAgendadaProxy();
                adapta(obrigacaoAgendada, proxy);
                Obrigacoes.AddItem(new ObrigacaoVM(proxy));
                Obrigacoes.ResetBindings();
            }
            catch (ArgumentOutOfRangeException)
            {
                return;
            }
            catch (Exception e)
            {
                view.showMessage(e);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        public void AlteraObrigacaoAgendada(IEnumerable<int> indices)
        {
            try
            {
                // ArgumentOutOfRangeException, from here or from ElementAt, ends the method
                // silently through the catch below.
                ValidadorDeIndices.Valida(indices, true);

                var obrigacao = Obrigacoes.ElementAt(indices.First()).Proxy;

                view.showWaitCursor();
                // A fresh copy is fetched by Id, so the dialog edits server data, not the grid's
                // proxy.
                var obrigacaoAgendada = Servicos2.ConsultaObrigacaoAgendada(Login.SessionId, obrigacao.Id);
                view.showDefaultCursor();

                if (!view.EditaObrigacaoAgendada(obrigacaoAgendada, false))
                {
                    return;
                }

                // The existing proxy is updated in place, so the row keeps its position and only
                // the bindings need a reset.
                adapta(obrigacaoAgendada, obrigacao);
                Obrigacoes.ResetBindings();
            }
            catch (ArgumentOutOfRangeException)
            {
                return;
            }
            catch (Exception e)
            {
                view.showMessage(e);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        public void ExcluiObrigacoesAgendadas(IEnumerable<int> indices)
        {
            try
            {
                ValidadorDeIndices.Valida(indices);

                // The Ids are collected before the confirmation, so a bad index fails before the
                // user is asked anything.
                List<int> identificadores = new List<int>();
                foreach (int indice in indices)
                {
                    identificadores.Add(Obrigacoes.ElementAt(indice).Id);
                }
               
                if (!view.Confirma("Confirma exclusão?"))
                {
                    return;
                }

                view.showWaitCursor();
                Servicos2.ExcluiObrigacoesAgendadas(Login.SessionId, identificadores);

                // Rows are removed from the highest index down. With indices 2 and 5, removing 5
                // and then 2 hits both intended rows. Going upward, removing 2 would shift the row
                // that was at 6 into 5.
                foreach (int indice in indices.OrderByDescending(i => i).ToList())
                {
                    Obrigacoes.RemoveAt(indice);
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                return;
            }
            catch (Exception e)
            {
                view.showMessage(e);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        public void ConsultaObrigacaoAgendada(IEnumerable<int> indices)
        {
            try
            {
                ValidadorDeIndices.Valida(indices, true);

                var obrigacao = Obrigacoes.ElementAt(indices.First()).Proxy;

                view.showWaitCursor();
                var obrigacaoAgendada = Servicos2.ConsultaObrigacaoAgendada(Login.SessionId, obrigacao.Id);
                view.showDefaultCursor();

                // Opens the dialog in read-only mode, and its result is ignored.
                view.EditaObrigacaoAgendada(obrigacaoAgendada, true);
            }
            catch (ArgumentOutOfRangeException)
            {
                return;
            }
            catch (Exception e)
            {
                view.showMessage(e);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        public void Ordena(string nomeDaPropriedade)
        {
            try
            {
                view.showWaitCursor();

                // Sorts by the named ObrigacaoVM property.
                this.Obrigacoes.Sort(nomeDaPropriedade);

                view.showDefaultCursor();
            }
            catch (Exception e)
            {
                view.showMessage(e);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        public void Filtra(string nomeDaPropriedade)
        {
            try
            {
                SelectableList selectableList = filterManager.GetOptions(nomeDaPropriedade);
                // The dialog edits a clone, so cancelling leaves the active filter options as they
                // were.
                SelectableList copia = CloneObject<SelectableList>.Clone(selectableList);

                if (!view.SelecionaOpcoesDeAutoFiltro(copia))
                {
                    return;
                }

                // The accepted options are copied back into the instance the filter manager holds,
                // and only then are the filters applied.
                CloneObject<SelectableList>.Clone(copia, ref selectableList);
                filterManager.ApplyFilters();

                Obrigacoes.Replace(filterManager.FilteredData.ToList());
                // The field is set directly, so no TextoBusca notification is raised and the
                // search box text is not cleared through binding.
                textoBusca = String.Empty;
            }
            catch (Exception e)
            {
                view.showMessage(e);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        public bool FiltroAtivado(string nomeDaPropriedade) => filterManager != null && filterManager.IsFiltered(nomeDaPropriedade);

        public void AnexaDocumentos(int[] indices)
        {
            try
            {
                ValidadorDeIndices.Valida(indices, true);

                var obrigacao = Obrigacoes[indices.First()];
                // Used as the attachment description: client name, obligation name and scheduled
                // date, joined by " - ".
                string descricao = $"{obrigacao.NomeDoCliente} - {obrigacao.Nome} - {obrigacao.DataAgendada:dd/MM/yyyy}";

                var service = new ImportadorDeDocumentosCompartilhados(view);
                service.Importa(descricao, "Obrigação Agendada", obrigacao.Id);
            }
            catch (ArgumentOutOfRangeException)
            {
            }
            catch (Exception ex)
            {
                view.showMessage(ex);
            }
        }

        public void ConsultaAnexos(int[] indices)
        {
            try
            {
                ValidadorDeIndices.Valida(indices, true);

                var obrigacao = Obrigacoes[indices.First()];
                string descricao = $"{obrigacao.NomeDoCliente} - {obrigacao.Nome} - {obrigacao.DataAgendada:dd/MM/yyyy}";
                view.ConsultaDocumentosVinculados(descricao, "Obrigação Agendada", obrigacao.Id);
            }
            catch (ArgumentOutOfRangeException)
            {
            }
            catch (Exception ex)
            {
                view.showMessage(ex);
            }
        }
        #endregion

        #region Metodos Privados

        private void recuperaObrigacoes()
        {
            try
            {
                view.showWaitCursor();
                // The current date range and user filter are sent. A failure is shown and leaves
                // the previous list in place.
                this.obrigacoes = Servicos2.ListaObrigacoesAgendadas(Login.SessionId, DataInicial, DataFinal, IdUsuario);
            }
            catch (Exception e)
            {
                view.showMessage(e);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        private void carregaObrigacoes()
        {
            try
            {
                view.showWaitCursor();

                // List events are suspended while the list is rebuilt, so the grid refreshes once
                // at ResetBindings and not once for each added row.
                Obrigacoes.RaiseListChangedEvents = false;
                Obrigacoes.ClearAll();
                foreach (ObrigacaoAgendadaProxy obrigacao in obrigacoes)
                {
                    Obrigacoes.AddItem(new ObrigacaoVM(obrigacao));
                }

                // The unfiltered rows become the filter manager's originals. The bound list is
                // then replaced with the filtered subset, so active filters survive a reload.
                this.filterManager.ReplaceOriginalData(Obrigacoes);
                this.Obrigacoes.Replace(this.filterManager.FilteredData.ToList());

                if (!string.IsNullOrEmpty(textoBusca))
                {
                    this.Obrigacoes.Search(textoBusca);
                }

                Obrigacoes.RaiseListChangedEvents = true;
                Obrigacoes.ResetBindings();
            }
            catch (Exception e)
            {
                view.showMessage(e);
            }
            finally
            {
                view.showDefaultCursor();
            }
        }

        /// <summary>
        /// Copies only the fields listed below. Any other proxy field, such as IdUsuario or
        /// NomeDoUsuarioGestor, keeps its previous or default value.
        /// </summary>
        private void adapta(ObrigacaoAgendadaDTO obrigacao, ObrigacaoAgendadaProxy proxy)
        {
            proxy.CnpjCpfDoCliente = obrigacao.CnpjCpfDoCliente;
            proxy.DataAgendada = obrigacao.DataAgendada;
            proxy.DataDaUltimaAtualizacao = obrigacao.DataDaUltimaAtualizacao;
            proxy.Id = obrigacao.Id;
            proxy.Nome = obrigacao.Nome;
            proxy.NomeDoCliente = obrigacao.NomeDoCliente;
            proxy.NomeDoUsuario = obrigacao.NomeDoUsuario;
            proxy.NumeroDocumento = obrigacao.NumeroDocumento;
            proxy.Situacao = obrigacao.Situacao;
            proxy.TipoDeObrigacao = obrigacao.TipoDeObrigacao;
        }
        #endregion
    }
}
