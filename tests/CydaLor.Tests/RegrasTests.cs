/*
 * Checks input rules on objects built directly, with no dialog opened. The rules covered are
 * typed-date parsing in the view model, the CPF or CNPJ mask chosen by digit count, e-mail shape,
 * the checks on selected row indexes, and the numeric box's key filter.
 */
using System;
using System.Windows.Forms;
using CydaLor.ViewModels;
using DataTransfer.DTO;
using DataTransfer.Proxy;
using Facilities.classes;
using GRBase.components;
using Infra.Service;
using Xunit;

namespace CydaLor.Tests
{
    public class RegrasTests
    {
        [Theory]
        [InlineData("14/12/2026", "14/12/2026")]
        [InlineData("14122026", "14/12/2026")]
        [InlineData("", "")]
        [InlineData("31/02/2026", "")]
        public void A_data_digitada_aceita_dd_MM_yyyy_ou_so_os_digitos(string digitada, string lida)
        {
            // Starts from a known date, so a reset to "" on empty or invalid input is visible.
            var viewModel = new ObrigacaoAgendadaViewModel(null, new ObrigacaoAgendadaDTO { DataAgendada = new DateTime(2020, 1, 1) }, false);

            viewModel.DataAgendada = digitada;

            // Eight digits are read as day, month and year: 14122026 becomes 14/12/2026. The
            // impossible date 31/02/2026 reads back as "".
            Assert.Equal(lida, viewModel.DataAgendada);
        }

        [Theory]
        [InlineData("12345678909", "123.456.789-09")]
        [InlineData("12345678000195", "12.345.678/0001-95")]
        [InlineData("1234", "1234")]
        [InlineData(null, null)]
        public void O_cnpj_ou_cpf_da_linha_sai_com_a_mascara_do_seu_tamanho(string digitos, string mostrado)
        {
            // Eleven digits get the CPF mask and fourteen get the CNPJ mask. Any other length,
            // such as 1234, is shown unchanged, and null stays null.
            var linha = new ObrigacoesAgendadasViewModel.ObrigacaoVM(new ObrigacaoAgendadaProxy { CnpjCpfDoCliente = digitos });

            Assert.Equal(mostrado, linha.CnpjCpfDoCliente);
        }

        [Theory]
        [InlineData("contato@padaria.com.br", true)]
        [InlineData("contato@padaria", false)]
        [InlineData("con tato@padaria.com", false)]
        [InlineData("contato@@padaria.com", false)]
        public void O_email_precisa_de_usuario_arroba_e_dominio(string email, bool valido)
        {
            Assert.Equal(valido, ValidadorDeEmail.Valida(email));
        }

        [Fact]
        public void Os_indices_pedem_uma_linha_e_so_uma_quando_a_operacao_e_de_uma()
        {
            Assert.Equal("Nenhum registro selecionado!", Assert.Throws<Exception>(() => ValidadorDeIndices.Valida(new int[0])).Message);
            // With the single-row flag set, two indexes are rejected. The same indexes without the
            // flag pass, and not throwing is that case's check.
            Assert.Equal("Para esta operação selecione apenas um registro!", Assert.Throws<Exception>(() => ValidadorDeIndices.Valida(new[] { 0, 1 }, true)).Message);
            ValidadorDeIndices.Valida(new[] { 0, 1 });
        }

        [Theory]
        [InlineData('7', false)]
        [InlineData('\b', false)]
        [InlineData('a', true)]
        [InlineData('-', true)]
        [InlineData(',', true)]
        public void O_campo_numerico_recusa_o_que_nao_e_numero(char tecla, bool recusada)
        {
            var campo = new NumericTextBox { AllowedDecimalPlaces = 0, AllowNegative = false };
            var evento = new KeyPressEventArgs(tecla);

            // `OnKeyPress` is protected, so it is invoked through reflection. `Handled` set to
            // true means the key was refused. Backspace passes, while the comma and the minus sign
            // are refused because this field allows no decimals and no negatives.
            typeof(NumericTextBox).GetMethod("OnKeyPress", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Invoke(campo, new object[] { evento });

            Assert.Equal(recusada, evento.Handled);
        }
    }
}
