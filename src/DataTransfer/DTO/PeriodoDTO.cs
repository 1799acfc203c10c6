/*
 * Holds a start and an end date, each paired with its own boolean flag.
 */
using System;

namespace DataTransfer.DTO
{
    public class PeriodoDTO
    {
        public DateTime DataInicial { get; set; }
        public DateTime DataFinal { get; set; }
        public bool ConsiderarDataInicial { get; set; }
        public bool ConsiderarDataFinal { get; set; }
    }
}
