/*
 * A mutable data record with two required strings (Banco1 and NomeBanco) and a set of nullable
 * scalar fields. It holds two collections that link it to CadastroCliFor and CtbContaPlano
 * objects. Both collections are created empty on construction.
 */
using System;
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

public class Banco
{
    /// <summary>
    /// Declared non-nullable, yet null! leaves it null on a new instance, as with NomeBanco below.
    /// </summary>
    public string Banco1 { get; set; } = null!;

    public string NomeBanco { get; set; } = null!;

    public string? DiretorioRemessa { get; set; }

    public string? MascaraRemessa { get; set; }

    public string? SequencialRemessa { get; set; }

    public string? DiretorioRetorno { get; set; }

    public string? MascaraRetorno { get; set; }

    public string? SequencialRetorno { get; set; }

    /// <summary>
    /// Nullable int, so an unset size (null) is distinct from 0.
    /// </summary>
    public int? TamanhoRegistro { get; set; }

    public string? ListaCodigoLiquidacao { get; set; }

    public string? SequencialNumeroBoleta { get; set; }

    public DateTime? DataParaTransferencia { get; set; }

    public string? SequencialNumeroBoletaFinal { get; set; }

    public int LxStatusRegistro { get; set; }

    /// <summary>
    /// Created as an empty HashSet, so adding to it never needs a null check. A duplicate element
    /// under the set's equality is silently ignored.
    /// </summary>
    public virtual ICollection<CadastroCliFor> CadastroCliFors { get; set; } = new HashSet<CadastroCliFor>();

    public virtual ICollection<CtbContaPlano> CtbContaPlanos { get; set; } = new HashSet<CtbContaPlano>();
}
