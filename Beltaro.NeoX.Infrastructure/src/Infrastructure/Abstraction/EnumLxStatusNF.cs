namespace Beltaro.NeoX.Infrastructure.Abstraction
{
    /// <summary>
    /// LX_STATUS_NF of a sale's fiscal document (the values of the domain's StatusNf): the document
    /// of a completed sale was issued and authorized.
    /// </summary>
    public enum EnumLxStatusNF : short
    {
        VENDA_REALIZADA_EMITIDA = 2
    }
}
