/*
 * Checks that LojaNotaFiscalValidator reports, as its first error, the message tied to each tested
 * StatusNfe value.
 */
using Beltaro.TeltaRen.Domain.Validators;
using Beltaro.TeltaRen.Entity;

namespace Beltaro.TeltaRen.Tests.Domain;

public class LojaNotaFiscalValidatorTests
{
    [Theory]
    [InlineData(StatusNfeEnum.NfeAutorizada, "Para notas Autorizadas, obrigatório informar Chave NFe, Data Autorização e Protocolo de Autorização")]
    [InlineData(StatusNfeEnum.NfeCancelada, "Para notas Canceladas, obrigatório informar Chave NFe, Data do Cancelamento e Protocolo de Cancelamento")]
    [InlineData(StatusNfeEnum.NfeRetornoComErro, "Informe um Status Nfe válido")]
    public void Status_da_nota_pede_os_dados_da_sua_regra(StatusNfeEnum status, string mensagem)
    {
        // The validator gets a null dependency and a note with only StatusNfe set, which works
        // only while the rules these cases reach don't use that dependency.
        var resultado = new LojaNotaFiscalValidator(null!).Validate(new LojaNotaFiscal { StatusNfe = (short)status });

        Assert.Equal(mensagem, resultado.Errors[0].ErrorMessage);
    }
}
