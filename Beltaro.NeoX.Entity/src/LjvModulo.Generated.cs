/*
 * Holds a module's long key, description and inactive flag; unlike most entities here it has no
 * IdBeltaro.
 */
namespace Beltaro.NeoX.Entity
{
    public partial class LjvModulo
    {
        public long IdModulo { get; set; }

        public string DescModulo { get; set; } = null!;

        public bool Inativo { get; set; }
    }
}
