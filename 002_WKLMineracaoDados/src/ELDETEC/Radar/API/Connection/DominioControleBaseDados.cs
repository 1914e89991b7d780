
namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Database control domain; all behavior comes from DominioCoreBase.
    /// </summary>
    public class DominioControleBaseDados : DominioCoreBase
    {
        public DominioControleBaseDados(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas) { }
    }
}
