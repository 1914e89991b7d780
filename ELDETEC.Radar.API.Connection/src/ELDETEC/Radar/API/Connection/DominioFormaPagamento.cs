using System.Collections.Generic;
using System.Linq;
using API.FT;
using ELDETEC.Radar.API.Model;
using WKBancoDados;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Payment methods domain.
    /// </summary>
    public class DominioFormaPagamento : DominioEmpresarialBase
    {
        public DominioFormaPagamento(WKBaseParaRotinas baseParaRotinas) :
            base(baseParaRotinas)
        {
        }

        /// <summary>
        /// Every payment method of table FormasPagamento, by description.
        /// </summary>
        public void BuscaFormasPagamentos(ref List<DadosFormaPagamentoCombo> formasPagamento)
        {
            formasPagamento.AddRange(BancoDados.Le<DadosFormaPagamentoCombo>(_baseParaRotinas.GetEmpresa(), "FormasPagamento").OrderBy(f => f.Descricao));
        }
    }
}
