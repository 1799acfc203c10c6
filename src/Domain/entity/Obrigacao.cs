/*
 * Defines an obligation and its schedule: periodicity, due day with business-day and weekend
 * options, start month and year, warning settings, and the clients linked to it.
 */
using System.Collections.Generic;

namespace Domain.entity
{
    public class Obrigacao
    {
        public int Id { get; set; }
        public string Nome { get; set; }
        public string Tipo { get; set; }
        public bool Ativo { get; set; }
        public bool Recorrente { get; set; }
        public string Periodicidade { get; set; }
        public bool DiaUtil { get; set; }
        public bool IsIncluirSabados { get; set; }
        public bool IsIncluirDomingos { get; set; }
        /// <summary>
        /// Not nullable, unlike ClienteObrigacao.Dia, so every obligation holds a day value, zero
        /// by default.
        /// </summary>
        public int Dia { get; set; }
        public int MesInicial { get; set; }
        public int AnoInicial { get; set; }
        public bool AnteciparDiasNaoUteis { get; set; }
        public bool DocumentoObrigatorio { get; set; }
        public bool AvisarCliente { get; set; }
        public bool AvisarUsuario { get; set; }
        public int DiasPrimeiroAviso { get; set; }
        public int DiasSegundoAviso { get; set; }
        public bool AvisarClienteAposVencimento { get; set; }
        public bool AvisarUsuarioAposVencimento { get; set; }
        public string Observacao { get; set; }
        public bool PrazoPorCliente { get; set; }
        /// <summary>
        /// Starts as an empty list, so code can add to a new instance without a null check.
        /// </summary>
        public List<ClienteObrigacao> ClienteObrigacoes { get; set; } = new List<ClienteObrigacao>();
    }
}
