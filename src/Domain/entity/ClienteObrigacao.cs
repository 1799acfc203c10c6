/*
 * Links one client to an obligation with an optional day, start month and year, a selection flag
 * and a State; null day or month fields mean no value was set.
 */
using Infra.Type;

namespace Domain.entity
{
    public class ClienteObrigacao
    {
        public int Id { get; set; }
        public int IdCliente { get; set; }
        public bool Selecionado { get; set; }
        public string NomeDoCliente { get; set; }
        public string CnpjCpfDoCliente { get; set; }
        public string Email { get; set; }
        public int? Dia { get; set; }
        public int? MesInicial { get; set; }
        public int? AnoInicial { get; set; }
        public State State { get; set; }
    }
}
