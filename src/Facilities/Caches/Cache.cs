/*
 * Holds the session-wide caches of system parameters and active clients, each refreshed from the
 * web service with the current Login.SessionId. Atualiza refreshes whichever caches it is given,
 * in list order.
 */
using System.Collections.Generic;
using DataTransfer.DTO;
using Facilities.classes;
using WebserviceClients.Services;

namespace Facilities.Caches
{
    public static class Cache
    {
        public static ParametroDeSistemaCache ParametroDeSistemaCache { get; } = new ParametroDeSistemaCache();

        public static ClienteFornecedorCache ClienteFornecedorCache { get; } = new ClienteFornecedorCache();

        public static void Atualiza(List<CacheBase> caches)
        {
            caches.ForEach(c => c.Atualiza());
        }
    }

    public class ParametroDeSistemaCache : CacheBase
    {
        /// <summary>
        /// Stays null until Atualiza runs; unlike ClientesAtivos, reading it never triggers a load.
        /// </summary>
        public Dictionary<string, string> Parametros { get; private set; }

        public override void Atualiza()
        {
            Parametros = Servicos2.ListaParametrosDeSistema(Login.SessionId);
        }
    }

    public class ClienteFornecedorCache : CacheBase
    {
        private List<ClienteFornecedorDTO> clientesAtivos;

        public List<ClienteFornecedorDTO> ClientesAtivos
        {
            get
            {
                // Loads on the first read only; an empty list from the service stays cached,
                // because only null triggers the load.
                if (clientesAtivos == null)
                {
                    Atualiza();
                }

                return clientesAtivos;
            }
        }

        public override void Atualiza()
        {
            clientesAtivos = Servicos2.ListaClientesAtivos(Login.SessionId);
        }
    }
}
