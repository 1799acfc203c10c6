/*
 * Holds the application name, which every message box shown here uses as its caption.
 */
namespace Presentation.Infra.Context
{
    public static class Context
    {
        public const string NomeDoAplicativo = "CydaLor";
    }
}
