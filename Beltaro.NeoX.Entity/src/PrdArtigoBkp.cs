/*
 * Flat copy of PrdArtigo's scalar columns: every field of PrdArtigo except CriadoManualmente, with
 * the same names and types, and no references or child collections. Because nothing links it to
 * other entities, its rows can be read or written without loading PrdClasse, PrdStatus or any
 * other referenced type.
 */
using System;
namespace Beltaro.NeoX.Entity;

public class PrdArtigoBkp
{
    public int IdBeltaro { get; set; }

    public int? IdMelraviaFiltro { get; set; }

    public int IdArtigo { get; set; }

    public short? IdUnidadeMedida { get; set; }

    public short IdStatus { get; set; }

    public string CodArtigo { get; set; } = null!;

    public string DescArtigo { get; set; } = null!;

    public string RefMarcaFabricante { get; set; } = null!;

    public string? LxIndicadorMercadoria { get; set; }

    public DateTime? DataCadastro { get; set; }

    public byte? NumeroDecimais { get; set; }

    public bool VariaPrecoSku { get; set; }

    public bool CtrlEstoque { get; set; }

    public decimal? Peso { get; set; }

    public short IdClasse { get; set; }

    public int IdClasseVariante { get; set; }

    public int IdPrdMercadologico { get; set; }

    public int? IdPrdMercadologicoAux1 { get; set; }

    public int? IdPrdMercadologicoAux2 { get; set; }

    public string? ObsArtigo { get; set; }

    public bool Inativo { get; set; }

    /// <summary>
    /// Non-nullable, so a copy built without setting it holds DateTime.MinValue.
    /// </summary>
    public DateTime DataAtualizacao { get; set; }

    public int? IdMarcaFabricanteAtributo { get; set; }

    public byte LxCodigoItemFiscal { get; set; }

    public int? IdGrade { get; set; }

    public int? IdPrdClasseVarianteNivel1 { get; set; }

    public int? IdPrdClasseVarianteNivel2 { get; set; }

    public int? IdPrdClasseVarianteNivel3 { get; set; }

    public int? IdPrdClasseVarianteNivel4 { get; set; }
}
