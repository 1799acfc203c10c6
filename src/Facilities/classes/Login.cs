/*
 * Autentica must run first: it sets SessionId, which every other call here and the caches pass to
 * the service, then loads the user and the permission codes.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using DataTransfer.DTO;
using WebserviceClients.Services;

namespace Facilities.classes
{
    /// <summary>
    /// The signed-in user's session, permissions and preferences; preferences are kept by the
    /// service per user.
    /// </summary>
    public static class Login
    {
        /// <summary>
        /// Empty until Autentica runs, so PodeAcessar answers false for every code before login.
        /// </summary>
        private static List<int> permissoes = new List<int>();

        public static string SessionId { get; private set; }

        public static UsuarioDTO Usuario { get; private set; }

        /// <summary>
        /// Throws NullReferenceException if read before Autentica sets Usuario.
        /// </summary>
        public static int IdUsuario => Usuario.Id;

        public static void Autentica(string login)
        {
            SessionId = Servicos2.Autentica(login);
            Usuario = Servicos2.ConsultaUsuarioDaSessao(SessionId);
            permissoes = Servicos2.ListaPermissoes(SessionId);
        }

        public static bool PodeAcessar(int codigo)
        {
            return permissoes.Contains(codigo);
        }

        public static void SetPreferencia(string chave, object valor)
        {
            // The invariant culture keeps the stored text the same on any machine; a DateTime is
            // written as MM/dd/yyyy HH:mm:ss, which GetPreferenciaAsDateTime parses back.
            Servicos2.SalvaPreferencia(SessionId, chave, Convert.ToString(valor, CultureInfo.InvariantCulture));
        }

        public static string GetPreferencia(string chave)
        {
            return Servicos2.ConsultaPreferencia(SessionId, chave);
        }

        public static DateTime GetPreferenciaAsDateTime(string chave, DateTime padrao)
        {
            // Any text that does not parse, including null when no preference exists, returns
            // padrao.
            return DateTime.TryParse(GetPreferencia(chave), CultureInfo.InvariantCulture, DateTimeStyles.None, out DateTime data)
                ? data
                : padrao;
        }
    }
}
