/*
 * Unit tests for the string helpers and the fiscal-note code checks, each pinning the output for a
 * few given inputs.
 */
using Beltaro.TeltaRen.Utils.Funcoes;

namespace Beltaro.TeltaRen.Tests.Data;

public class UtilsFuncoesTests
{
    [Fact]
    public void ObterTamanhoMaximoTrimsBeforeCuttingAndAfterTheCut()
    {
        // Trims first, then cuts: "  abcdef " becomes "abcdef", whose first 4 characters are
        // "abcd".
        Assert.Equal("abcd", StringUteis.ObterTamanhoMaximo("  abcdef ", 4));
        // Cutting "ab cd" to 3 gives "ab ", and the trailing space is trimmed after the cut.
        Assert.Equal("ab", StringUteis.ObterTamanhoMaximo("ab cd", 3));
        // The reverse form keeps the last 4 characters instead.
        Assert.Equal("cdef", StringUteis.ObterTamanhoMaximoReverso("abcdef", 4));
    }

    [Fact]
    public void TirarCaracterEspecialReplacesAccentsAndUppercases()
    {
        // Accents are dropped, & becomes E and ½ becomes 1/2, all in upper case.
        Assert.Equal("ACAO E 1/2", StringUteis.TirarCaracterEspecial("ação & ½"));
    }

    [Fact]
    public void TrimEndIfNotNullGivesNullForBlankText()
    {
        // Blank text gives null; otherwise only the end is trimmed and leading spaces stay.
        Assert.Null("   ".TrimEndIfNotNull());
        Assert.Equal("  a", "  a  ".TrimEndIfNotNull());
    }

    [Fact]
    public void TrimStringPropertiesTrimsTheEndOfEveryStringProperty()
    {
        var cliente = new Beltaro.TeltaRen.Entity.ClientesVarejo { CodigoCliente = "123   ", ClienteVarejo = " MARIA ", Obs = null };

        cliente.TrimStringProperties();

        Assert.Equal("123", cliente.CodigoCliente);
        // Only trailing spaces go; the leading space stays, and the null Obs stays null.
        Assert.Equal(" MARIA", cliente.ClienteVarejo);
        Assert.Null(cliente.Obs);
    }

    [Theory]
    [InlineData((short)70, true)]
    [InlineData((short)7, false)]
    public void StatusNfeValidoAcceptsOnlyTheListedCodes(short status, bool valido)
        => Assert.Equal(valido, NotasFiscaisUteis.StatusNfeValido(status));

    [Theory]
    [InlineData((byte)9, true)]
    [InlineData((byte)5, false)]
    public void FretePagarValidoAcceptsZeroToFourAndNine(byte frete, bool valido)
        => Assert.Equal(valido, NotasFiscaisUteis.FretePagarValido(frete));

    [Fact]
    public void IndicaPresencaCompradorValidoRejectsFourAndNull()
    {
        // Presence codes 4 and null are rejected, while 5 is accepted.
        Assert.False(NotasFiscaisUteis.IndicaPresencaCompradorValido(4));
        Assert.False(NotasFiscaisUteis.IndicaPresencaCompradorValido(null));
        Assert.True(NotasFiscaisUteis.IndicaPresencaCompradorValido(5));
    }
}
