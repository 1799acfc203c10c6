/*
 * Plain data for one scheduled obligation: its date, the optional obligation and user ids, the
 * client copied as id, name and CnpjCpf, and its situation, document and note fields. The nullable
 * members may be absent; DataDaUltimaAtualizacao stays null until some caller sets it.
 */
using System;

namespace DataTransfer.DTO
{
    public class ObrigacaoAgendadaDTO
    {
        public int Id { get; set; }
        public DateTime DataAgendada { get; set; }
        public int? IdObrigacao { get; set; }
        public string Nome { get; set; }
        public string TipoDeObrigacao { get; set; }
        public int IdCliente { get; set; }
        public string NomeDoCliente { get; set; }
        public string CnpjCpfDoCliente { get; set; }
        public int? IdUsuario { get; set; }
        public string NomeDoUsuario { get; set; }
        public string Situacao { get; set; }
        public string NumeroDocumento { get; set; }
        public string Observacao { get; set; }
        public DateTime? DataDaUltimaAtualizacao { get; set; }
        public long TimeStamp { get; set; }
        public bool DocumentoObrigatorio { get; set; }
        public bool IsTolerarDuplicidade { get; set; }
    }
}
