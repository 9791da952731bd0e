/*
 * Carries the same four preference columns as TcsUsuarioPreferencia, but has no navigation to the
 * user.
 */
namespace Beltaro.NeoX.Entity;

public partial class TcsUsuarioPreferenciasAux
{
    public long IdPreferencia { get; set; }

    public long IdUsuario { get; set; }

    public string Code { get; set; } = null!;

    public string Preferencia { get; set; } = null!;
}
