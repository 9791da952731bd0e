namespace Beltaro.TeltaRen.Entity
{
    public static class Enumeradores
    {
        /// <summary>
        /// Status of a store invoice as LojaNotaFiscal.StatusNfe stores it. A member with a
        /// StatusNfeEnum counterpart of the same meaning takes its code, so the validator's
        /// authorised/cancelled/voided rules fire on the codes the commands store; Exportada,
        /// CanceladaAutorizada, CanceladaDentroDoPrazoEvento and CanceladaDenegada have none and
        /// take codes of their own.
        /// </summary>
        public enum NotaFiscalStatusNfe
        {
            NaoIniciado = StatusNfeEnum.NfeNaoEnviado,
            Aguardando = StatusNfeEnum.NfeAguardandoEnvio,
            Exportando = StatusNfeEnum.NfeEnviado,
            Exportada = 8,
            Autorizada = StatusNfeEnum.NfeAutorizada,
            DenegadaPorIrregularidade = StatusNfeEnum.NfeDenegada,
            Cancelamento = StatusNfeEnum.NfeAguardandoCancelamento,
            Cancelada = StatusNfeEnum.NfeCancelada,
            CanceladaDenegada = 71,
            CanceladaAutorizada = 43,
            CanceladaDentroDoPrazoEvento = 44,
            Inutilizada = StatusNfeEnum.NfeInutilizada,
        }
    }
}
