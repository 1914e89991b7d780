using API.FT;
using System.Data.OleDb;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using ELDETEC.Radar.API.Model;
using WKBancoDados;
using WKLMineracaoDados.ContasSaldoAtipico;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Atypical-balance card over table ContasSaldoAtipico: the accounts the mining found with a
    /// balance of the sign their type does not expect, per branch.
    /// </summary>
    public class DominioContaSaldoAtipico : DominioContabilBase
    {
        public DominioContaSaldoAtipico(WKBaseParaRotinas baseParaRotinas) :
            base(baseParaRotinas)
        {
        }

        /// <summary>
        /// The accounts in chart order with the balance of the branches considered (those left at 0
        /// are dropped), page NumPagina of QtdItens (1 and 15 when not given).
        /// </summary>
        public HttpStatusCode BuscaInformacoesCardContaSaldoAtipico(ref DadosCardContaSaldoAtipicoFiltro filtro, ref DadosListaCardContaSaldoAtipico lista)
        {
            string baseDados = _baseParaRotinas.GetEmpresa();
            Func<uint, bool> filiais = FiliaisConsideradas(baseDados);
            List<DadosCardContaSaldoAtipico> contas = BancoDados.Le<DadosContasSaldoAtipico>(baseDados, "ContasSaldoAtipico")
                .Select(c => (Conta: c, Valor: (c.FilialValorContasSaldoAtipico ?? new List<DadosFiliaisValoresSaldoAtipico>()).Where(f => filiais(f.PonteiroFilial)).Sum(f => f.Valor)))
                .Where(c => c.Valor != 0)
                .OrderBy(c => c.Conta.Classificacao, StringComparer.Ordinal)
                .Select((c, i) => new DadosCardContaSaldoAtipico
                {
                    Id = (uint)i + 1,
                    Descricao = c.Conta.NomeConta,
                    NumeroConta = c.Conta.CodigoConta,
                    Classificacao = c.Conta.Classificacao,
                    Valor = Formata(c.Valor / 100m)
                }).ToList();

            lista.Paginacao = new DadosConsultaPaginacao();
            lista.Dados = DominioConsultas.Pagina(contas, filtro.NumPagina, filtro.QtdItens, lista.Paginacao);
            return HttpStatusCode.OK;
        }

        public void BuscaInformacoesAcessoTelaConfiguracoes(ref DadosAcessoTela dadosAcessoTela)
        {
            PreencheAcessoTela(ref dadosAcessoTela, 31101, "CTBCONFIGSALDOATIPICO");
        }
    }
}
