namespace Beltaro.ActiveSync.AzureFunctions.Models.Models.Dome
{
    /// <summary>
    /// ICMS tax codes (LcfImposto.CodImposto, compared as text). The numbers are the codes the
    /// incoming-invoice profile compares as literals ("10", "12", "13", "15", "16", "19", "100",
    /// "101") and match TipoImposto of the Dome profiles.
    /// </summary>
    public enum ImpostoIcms
    {
        Icms = 10,
        IcmsstBase = 12,
        IcmsufRemetente = 13,
        Icmsst = 15,
        IcmsstRetido = 16,
        IcmsufDestinatario = 19,
        IcmsstFaz = 100,
        IcmsstFazRetido = 101
    }

    /// <summary>
    /// IPI tax codes: 20 due, 21 returned.
    /// </summary>
    public enum Ipi
    {
        IpiDevido = 20,
        IpiDevolvido = 21
    }

    /// <summary>
    /// Federal tax codes: 25 import duty, 45 IOF, 50 PIS, 60 COFINS.
    /// </summary>
    public enum ImpostoFederal
    {
        IIEntrada = 25,
        IiIOFsCP = 45,
        PisDebito = 50,
        CofinsDebito = 60
    }

    /// <summary>
    /// Codes read into the ISSQN (40) and INSS (80) groups.
    /// </summary>
    public enum ImpostoMunicipal
    {
        IcmsStRestituicao = 40,
        RetidoRecolher = 80
    }

    /// <summary>
    /// ICMS situation codes (LcfImpostoCst.IdImpostoCst): the public CST (00 to 90) and CSOSN (101 to
    /// 900) numbers of the NF-e.
    /// </summary>
    public enum ImpostoIcmsCsts
    {
        Brl00 = 0,
        Brl10 = 10,
        Brl20 = 20,
        Anv30 = 30,
        Anv40 = 40,
        Anv41 = 41,
        Anv50 = 50,
        Crn51 = 51,
        Brl60 = 60,
        Brl70 = 70,
        Brl90 = 90,
        Brl101 = 101,
        Anv102 = 102,
        Brl103 = 103,
        Brl201 = 201,
        Brl202 = 202,
        Brl203 = 203,
        Anv300 = 300,
        Anv400 = 400,
        Anv500 = 500,
        Anv900 = 900
    }
}
