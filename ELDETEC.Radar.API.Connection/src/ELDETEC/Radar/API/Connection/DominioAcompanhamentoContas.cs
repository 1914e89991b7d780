/*
 * Builds the account-tracking card from the AcompanhamentoContas table of the session's company
 * database. It keeps the accounts whose Usuarios list holds the session user and sorts them by
 * Classificacao. It numbers them from 1 and sums each account's branch values over the branches
 * the base class considers. The two screen-access methods pass fixed identifiers to
 * PreencheAcessoTela.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using ELDETEC.Radar.API.Model;
using WKBancoDados;
using WKLMineracaoDados.SaldoAcompanhamentoContas;

namespace ELDETEC.Radar.API.Connection
{
    /// <summary>
    /// Account-tracking card over table AcompanhamentoContas: each account with the users who follow
    /// it and its balance per branch.
    /// </summary>
    public class DominioAcompanhamentoContas : DominioContabilBase
    {
        public DominioAcompanhamentoContas(WKBaseParaRotinas baseParaRotinas) : base(baseParaRotinas)
        {
        }

        /// <summary>
        /// The accounts the user follows, in chart order, with the balance of the branches considered.
        /// </summary>
        public HttpStatusCode BuscaInformacoesCardAcompanhamentoContas(ref DadosListaCardAcompanhamentoContas lista)
        {
            string baseDados = _baseParaRotinas.GetEmpresa();
            uint usuario = _baseParaRotinas.GetPonteiroUsuario();
            // The predicate comes from the base class and is applied to each branch pointer inside
            // the sum.
            Func<uint, bool> filiais = FiliaisConsideradas(baseDados);
            // The ordinal sort compares character codes, so "1.10" comes before "1.2". Id is the
            // position after sorting, not a stored key. An account with no branch list sums to
            // zero. The sum is divided by 100 before Formata, so a stored 12345 becomes 123.45.
            lista.Dados = BancoDados.Le<DadosSaldoAcompanhamentoContas>(baseDados, "AcompanhamentoContas")
                .Where(c => c.Usuarios != null && c.Usuarios.Contains(usuario))
                .OrderBy(c => c.Classificacao, StringComparer.Ordinal)
                .Select((c, i) => new DadosCardAcompanhamentoContas
                {
                    Id = (uint)i + 1,
                    Descricao = c.NomeConta,
                    NumeroConta = c.CodigoConta,
                    Classificacao = c.Classificacao,
                    EhContaTitulo = c.EhContaTitulo,
                    Valor = Formata((c.FilialValorAcompContas ?? new List<DadosFilialValoresAcompContas>()).Where(f => filiais(f.PonteiroFilial)).Sum(f => f.Valor) / 100m)
                }).ToList();
            return HttpStatusCode.OK;
        }

        public void BuscaInformacoesAcessoTelaConfiguracoes(ref DadosAcessoTela dadosAcessoTela)
        {
            PreencheAcessoTela(ref dadosAcessoTela, 31104, "CTBCONFIGACOMPANHAMENTOCONTAS");
        }

        public void BuscaInformacoesAcessoTelaLancamentos(ref DadosAcessoTela dadosAcessoTela)
        {
            PreencheAcessoTela(ref dadosAcessoTela, 31105, "CTBLANCAMENTOS");
        }
    }
}
