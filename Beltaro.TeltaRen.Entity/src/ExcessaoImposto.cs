/*
 * Holds only an integer Id, which reads 0 until assigned.
 */
namespace Beltaro.TeltaRen.Entity
{
    public class ExcessaoImposto
    {
        public int Id { get; set; }
    }
}
