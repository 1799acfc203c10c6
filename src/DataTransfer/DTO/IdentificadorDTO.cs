/*
 * Holds an Id with a TimeStamp stored as a long; plain data only.
 */
namespace DataTransfer.DTO
{
    public class IdentificadorDTO
    {
        public int Id { get; set; }
        public long TimeStamp { get; set; }
    }
}
