using System;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using GRBase.viewModel;

namespace Infra.TypeExtension
{
    public static class Extensoes
    {
        /// <summary>
        /// Raises PropertyChanged with the name of the member the expression reads, e.g. l => l.Nome.
        /// </summary>
        public static void Notify<T, TPropriedade>(this T viewModel, Expression<Func<T, TPropriedade>> propriedade) where T : VmBase
        {
            viewModel.notify(((MemberExpression)propriedade.Body).Member.Name);
        }

        /// <summary>
        /// Reads a date typed as dd/MM/yyyy or as its eight digits; DateTime.MinValue when empty or not a date.
        /// </summary>
        public static DateTime FormatAndParse(this string texto)
        {
            string digitos = new string((texto ?? string.Empty).Where(char.IsDigit).ToArray());

            return DateTime.TryParseExact(digitos, "ddMMyyyy", CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime data)
                ? data
                : DateTime.MinValue;
        }

        public static string FormataCnpjCpf(this string texto)
        {
            if (texto == null || !texto.All(char.IsDigit))
            {
                return texto;
            }

            switch (texto.Length)
            {
                case 11:
                    return ulong.Parse(texto).ToString(@"000\.000\.000\-00");
                case 14:
                    return ulong.Parse(texto).ToString(@"00\.000\.000\/0000\-00");
                default:
                    return texto;
            }
        }
    }
}
