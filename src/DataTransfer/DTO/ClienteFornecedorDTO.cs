/*
 * Carries an Id, a Nome and a CnpjCpf value, with no behavior.
 */
namespace DataTransfer.DTO
{
    public class ClienteFornecedorDTO
    {
        public int Id { get; set; }
        public string Nome { get; set; }
        public string CnpjCpf { get; set; }
    }
}
