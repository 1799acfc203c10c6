/*
 * Contract for the scheduled-obligations screen beyond IView: it shows messages and the history,
 * linked-documents and auto-filter dialogs, and opens the agenda-generation and entry editors,
 * which return true when confirmed. GenericFormChild already supplies most of these members.
 */
using DataTransfer.DTO;
using Domain.selectable;

namespace CydaLor.Interfaces
{
    public interface IObrigacoesAgendadasView : IView
    {
        void showMessage(string mensagem);

        void showInfo(string mensagem);

        void ApresentaHistoricoDeTransacoes(string tabela, int id, string titulo);

        bool EditaGeracaoDeAgenda();

        bool EditaObrigacaoAgendada(ObrigacaoAgendadaDTO obrigacaoAgendada, bool modoConsulta);

        bool SelecionaOpcoesDeAutoFiltro(SelectableList opcoes);

        void ConsultaDocumentosVinculados(string descricao, string tipo, int id);
    }
}
