/*
 * Each setter lets a caller replace a list or set it to null; a null list is fetched again on the
 * next read with the current Login.SessionId.
 */
using System.Collections.Generic;
using DataTransfer.DTO;
using Domain.entity;
using Facilities.classes;
using WebserviceClients.Services;

namespace Facilities.Caches
{
    /// <summary>
    /// Lists kept for the session; each one that is read loads from the service when it is null.
    /// </summary>
    public static class CacheLocal
    {
        /// <summary>
        /// Static, so the lists outlive any form and are shared across the whole process until they
        /// are reset.
        /// </summary>
        private static List<string> tiposDeObrigacoes;
        private static List<Obrigacao> obrigacoes;
        private static List<UsuarioDTO> usuarios;

        public static List<string> TiposDeObrigacoes
        {
            get => tiposDeObrigacoes ?? (tiposDeObrigacoes = Servicos2.ListaTiposDeObrigacoes(Login.SessionId));
            set => tiposDeObrigacoes = value;
        }

        public static List<Obrigacao> Obrigacoes
        {
            get => obrigacoes ?? (obrigacoes = Servicos2.ListaObrigacoes(Login.SessionId));
            set => obrigacoes = value;
        }

        /// <summary>
        /// Has no backing field and no loading: it stays null until some caller assigns it.
        /// </summary>
        public static List<string> TiposDeDocumentos { get; set; }

        public static List<UsuarioDTO> Usuarios
        {
            get => usuarios ?? (usuarios = Servicos2.ListaUsuarios(Login.SessionId));
            set => usuarios = value;
        }
    }
}
