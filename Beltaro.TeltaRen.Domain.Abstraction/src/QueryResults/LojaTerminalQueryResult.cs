/*
 * Terminal entry of a branch's LojaTerminais list; Status is a nullable byte.
 */
namespace Beltaro.TeltaRen.Domain.Abstraction.QueryResults {

    public class LojaTerminalQueryResult
    {
        public string Terminal { get; set; }
        public int? IdBeltaro { get; set; }
        public byte? Status { get; set; }
    }
}
