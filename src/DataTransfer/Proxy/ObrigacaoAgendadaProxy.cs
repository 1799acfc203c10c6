/*
 * A flatter view of a scheduled obligation than ObrigacaoAgendadaDTO: it drops the obligation and
 * client ids, the note, the TimeStamp and both flags, and adds NomeDoUsuarioGestor.
 */
using System;

namespace DataTransfer.Proxy
{
    public class ObrigacaoAgendadaProxy
    {
        public int Id { get; set; }
        public DateTime DataAgendada { get; set; }
        public string Nome { get; set; }
        public string Situacao { get; set; }
        public string NumeroDocumento { get; set; }
        public DateTime? DataDaUltimaAtualizacao { get; set; }
        public string TipoDeObrigacao { get; set; }
        public string NomeDoCliente { get; set; }
        public string CnpjCpfDoCliente { get; set; }
        public int? IdUsuario { get; set; }
        public string NomeDoUsuario { get; set; }
        public string NomeDoUsuarioGestor { get; set; }
    }
}
