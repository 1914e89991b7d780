/*
 * Describes the comparison map of a purchase quotation, and the request that approves items in it,
 * as property-only classes. ConteudoNet is the map: header texts, suppliers in FornecedorNet and
 * items in ItemNet. Each item nests its per-supplier prices, recent purchases and a classification
 * tree made of ClassificacaoNet, RelacionamentoNet and GerencialNet. ParametrosAprovacaoCotacao
 * carries the same NroCotacao, ChaveControleHistorico and ParametroEscolha fields as ConteudoNet,
 * plus per-item, per-supplier approval flags. FiltroCamposNET is a separate set of boolean
 * switches. None of the lists here is initialized, so each is null until assigned.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model.CM.MapaComparativo
{
    /// <summary>
    /// One approval entry. NumeroItem and IdFornecedor name an item and a supplier, the same kinds
    /// of keys carried by ItemNet.Numero and ValoresItemNet.IdFornecedor, and Aprovado holds the
    /// decision for that pair. Nothing here prevents two entries for the same pair.
    /// </summary>
    public class ParametrosAprovacaoAcompanhamento
    {
        public uint NumeroItem { get; set; }
        public uint IdFornecedor { get; set; }
        public bool Aprovado { get; set; }
    }
    public class ParametrosAprovacaoCotacao
    {
        public string NroCotacao { get; set; }
        public string ChaveControleHistorico { get; set; }
        public TypeParametroEscolha ParametroEscolha { get; set; }
        /// <summary>
        /// Starts as null, so a request that omits AprovacoesItens reaches its reader as null
        /// rather than as an empty list.
        /// </summary>
        public List<ParametrosAprovacaoAcompanhamento> AprovacoesItens { get; set; }
    }
    /// <summary>
    /// One supplier's prices for one item, all held as strings, so this class does no parsing,
    /// arithmetic or comparison on them.
    /// </summary>
    public class ValoresItemNet
    {
        public uint IdFornecedor { get; set; }
        public string PrecoUnitario { get; set; }
        public string PrecoUnitarioLiquido { get; set; }
        public string DescontoTotal { get; set; }
        public string PrecoTotal { get; set; }
        public bool Aprovado { get; set; }
        public bool MelhorPreco { get; set; }
        /// <summary>
        /// MelhorPreco, Aprovado and PlaceHolder are independent flags. No rule here limits how
        /// many suppliers of one item carry any of them.
        /// </summary>
        public bool PlaceHolder { get; set; }
    }
    public class UltimaCompraNet
    {
        public string Data { get; set; }
        public string PrecoUnitario { get; set; }
        public string QuantidadeEUn { get; set; }
        public string Fornecedor { get; set; }

    }
    public class GerencialNet
    {
        public uint Id { get; set; }
        public string Codigo { get; set; }
        public string Classificacao { get; set; }
        public string Nome { get; set; }
        public string Quantidade { get; set; }
    }
    public class RelacionamentoNet
    {
        public uint Id { get; set; }
        public string CodigoGerencialTitulo { get; set; }
        public string ClassificacaoGerencialTitulo { get; set; }
        public string NomeGerencialTitulo { get; set; }
        /// <summary>
        /// RateioGerencial nests under RelacionamentoNet, which nests under ClassificacaoNet,
        /// giving three levels of GerencialNet data below an item.
        /// </summary>
        public List<GerencialNet> RateioGerencial { get; set; }
    }
    public class ClassificacaoNet
    {
        public uint Id { get; set; }
        public string Quantidade { get; set; }
        public string Codigo { get; set; }
        public string ClassificacaoEmpresarial { get; set; }
        public List<RelacionamentoNet> RelacionamentosGerenciais { get; set; }
    }
    public class ItemNet
    {
        public uint Numero { get; set; }
        public string Quantidade { get; set; }
        public string UnidadeMedida { get; set; }
        public string Codigo { get; set; }
        public string Nome { get; set; }
        public bool EstaFechado { get; set; }
        /// <summary>
        /// Valores, UltimasCompras and Classificacoes default to null, so readers must check for
        /// null before iterating them.
        /// </summary>
        public List<ValoresItemNet> Valores { get; set; }
        public List<UltimaCompraNet> UltimasCompras { get; set; }
        public List<ClassificacaoNet> Classificacoes { get; set; }
        public string Descricao { get; set; }
        public string Complemento { get; set; }
        public string Observacao { get; set; }
        /// <summary>
        /// Three fixed name-and-value slots for extra information, each name paired with its value
        /// by number.
        /// </summary>
        public string NomeInfoExtra1 { get; set; }
        public string ValorInfoExtra1 { get; set; }
        public string NomeInfoExtra2 { get; set; }
        public string ValorInfoExtra2 { get; set; }
        public string NomeInfoExtra3 { get; set; }
        public string ValorInfoExtra3 { get; set; }
    }
    public class FornecedorNet
    {
        public uint Id { get; set; }
        public string Nome { get; set; }
        /// <summary>
        /// MelhorPacote and MenorPrazoEntrega are plain flags. No code here derives them from
        /// ValorTotalItens or PrazoDeEntrega.
        /// </summary>
        public bool MelhorPacote { get; set; }
        public bool MenorPrazoEntrega { get; set; }
        public string CNPJ { get; set; }
        public string CidadeUF { get; set; }
        public string ValidadeDaProposta { get; set; }
        public string Contato { get; set; }
        public string Observacao { get; set; }
        public string Telefone { get; set; }
        public string DescontoSobreTotal { get; set; }
        public string ValorTotalItens { get; set; }
        public string CondicaoDePagamento { get; set; }
        public string Frete { get; set; }
        public string PrazoDeEntrega { get; set; }
    }
    public class ConteudoNet
    {
        public string NroSolicitacao { get; set; }
        public string NroCotacao { get; set; }
        public string CodigoCotacao { get; set; }
        public string Requisitante { get; set; }
        public string Comprador { get; set; }
        public string Departamento { get; set; }
        public string Classificacao { get; set; }
        public string Gerencial { get; set; }
        public string DataNecessidade { get; set; }
        public string PropostasAte { get; set; }
        public string Empresa { get; set; }
        public string CNPJ { get; set; }
        public string LocalDeEntrega { get; set; }
        public string SavingValor { get; set; }
        public string SavingPorcentagem { get; set; }
        public string ChaveControleHistorico { get; set; }
        public bool PodeAprovar { get; set; }
        public List<FornecedorNet> Fornecedores { get; set; }
        public List<ItemNet> Itens { get; set; }
        public TypeParametroEscolha ParametroEscolha { get; set; }
    }
    /// <summary>
    /// Every flag defaults to false. Many are named after fields of ConteudoNet, FornecedorNet or
    /// ItemNet, for example NomeFornecedor beside FornecedorNet.Nome.
    /// </summary>
    public class FiltroCamposNET
    {
        public bool NrSolicitacao { get; set; }
        public bool NrCotacao { get; set; }
        public bool CodCotacao { get; set; }
        public bool Requisitante { get; set; }
        public bool Comprador { get; set; }
        public bool Departamento { get; set; }
        public bool Classificacao { get; set; }
        public bool Gerencial { get; set; }
        public bool DtNecessidade { get; set; }
        public bool PropostasAte { get; set; }
        public bool Empresa { get; set; }
        public bool CNPJ { get; set; }
        public bool LocalDeEntrega { get; set; }
        public bool NomeFornecedor { get; set; }
        public bool CNPJFornecedor { get; set; }
        public bool CidadeUFFornecedor { get; set; }
        public bool ValidadeDaProposta { get; set; }
        public bool Contato { get; set; }
        public bool ObservacaoFornecedor { get; set; }
        public bool Telefone { get; set; }
        public bool CondicaoDePagamento { get; set; }
        public bool Frete { get; set; }
        public bool PrazoDeEntrega { get; set; }
        public bool DescontoSemTotal { get; set; }
        public bool Item { get; set; }
        public bool QuantidadeEUnMedida { get; set; }
        public bool CodigoProd { get; set; }
        public bool NomeProd { get; set; }
        public bool DescricaoProd { get; set; }
        public bool ComplementoProd { get; set; }
        public bool ObservacaoProd { get; set; }
        public bool InfoExtra1Prod { get; set; }
        public bool InfoExtra2Prod { get; set; }
        public bool InfoExtra3Prod { get; set; }
        public bool PrecoUNProd { get; set; }
        public bool PrecoUnLiqProd { get; set; }
        public bool DescTotalProd { get; set; }
        public bool PrecoTotalProd { get; set; }
        public bool ClassificacaoItem { get; set; }
        public bool GerencialItem { get; set; }
        public bool QuantidadeAprovada { get; set; }
        public bool ValorTotalAprovadoComFrete { get; set; }
    }
}
