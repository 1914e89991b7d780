using System;

namespace ELDETEC.Radar.API.Model.PP.OrdemProducao
{
    // Armazena as informações para se efetuar o filtro
    // Não retorna dado da WKBinary
    public class FiltroNET
    {
        /// <summary>
        /// Defaults to emission date over the last thirty days when the caller sets nothing.
        /// </summary>
        public TypeData TipoData { get; set; } = TypeData.eEmissao;
        public TypePeriodo Periodo { get; set; } = TypePeriodo.eUltimos30Dias;
        /// <summary>
        /// PeriodoInicial and PeriodoFinal are plain strings, so their format is not checked here.
        /// </summary>
        public String PeriodoInicial { get; set; }
        public String PeriodoFinal { get; set; }
        public Boolean DesconsiderarSubordinado { get; set; }
        public uint TipoAtendimento { get; set; }
        public uint TipoItemProduto { get; set; }
        /// <summary>
        /// Produto starts as an empty instance so callers can set its fields without a null check.
        /// </summary>
        public DadosProduto Produto { get; set; } = new DadosProduto();
        // 0 - (sem seleção - considera Revisão e Autorizada)
        // 1 - Revisão
        // 2 - Autorizada
        // 3 - Ambas
        public uint Situacao { get; set; }

    }
}
