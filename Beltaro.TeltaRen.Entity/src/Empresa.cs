/*
 * Holds a company code and description, an optional EmpresaSuperior int of CodEmpresa's type, and
 * Filiais, which starts null and must be assigned before adding.
 */
using System.Collections.Generic;

namespace Beltaro.TeltaRen.Entity;

public class Empresa
{
    public int CodEmpresa { get; set; }

    public string? CodFilial { get; set; }

    public string DescEmpresa { get; set; } = null!;

    public int? EmpresaSuperior { get; set; }

    public int? IdMelravia { get; set; }

    public int? IdBeltaro { get; set; }

    public bool? Inativa { get; set; }

    public ICollection<Filial> Filiais { get; set; } = null!;
}
