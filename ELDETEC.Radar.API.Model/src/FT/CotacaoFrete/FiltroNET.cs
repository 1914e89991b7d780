/*
 * Holds the freight-quote filter, where the four enum-typed settings guard their setters and every
 * other member is a plain property. Each guarded setter calls System.Enum.IsDefined and silently
 * ignores any value that names no member, so the field keeps what it already had. A new instance
 * starts each guarded field at its enum's zero value. FiltroRetornoNET inherits all of this and
 * adds string code lists beside the four id lists.
 */
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model.FT.CotacaoFrete
{
    public class FiltroNET
    {
        protected const int DEFAULT_NUM_PAGINA = 1;
        protected const int DEFAULT_QTDE_ITENS = 10;
        /// <summary>
        /// Periodo is a plain uint with no check, kept apart from the PeriodoInicial and
        /// PeriodoFinal strings.
        /// </summary>
        public uint Periodo { get; set; }
        /// <summary>
        /// Starts at default(ETipoAnalise), the zero value, which is not passed through the
        /// setter's check.
        /// </summary>
        private ETipoAnalise tipoAnalise;
        public ETipoAnalise TipoAnalise
        {
            get
            {
                return tipoAnalise;
            }
            set
            {
                // A value cast from an integer that names no member leaves tipoAnalise unchanged
                // and raises no error. The other three guarded properties behave the same way.
                if (System.Enum.IsDefined(typeof(ETipoAnalise), value))
                {
                    tipoAnalise = value;
                }
            }
        }
        private ETipoTotalizacao tipoTotalizacao;
        public ETipoTotalizacao TipoTotalizacao
        {
            get
            {
                return tipoTotalizacao;
            }
            set
            {
                if (System.Enum.IsDefined(typeof(ETipoTotalizacao), value))
                {
                    tipoTotalizacao = value;
                }
            }
        }
        public string PeriodoInicial { get; set; }
        public string PeriodoFinal { get; set; }
        /// <summary>
        /// Page 1 with 10 items by default. These values are not range-checked.
        /// </summary>
        public int NumPagina { get; set; } = DEFAULT_NUM_PAGINA;
        public int QtdItens { get; set; } = DEFAULT_QTDE_ITENS;
        // Clientes
        public List<uint> Clientes { get; set; } = new List<uint>();
        // Transportadoras
        public List<uint> Transportadoras { get; set; } = new List<uint>();
        // Representantes
        public List<uint> Representantes { get; set; } = new List<uint>();
        // Vendedores
        public List<uint> Vendedores { get; set; } = new List<uint>();
        private ETipoOrdenacao tipoOrdenacao;
        public ETipoOrdenacao TipoOrdenacao
        {
            get
            {
                return tipoOrdenacao;
            }
            set
            {
                if (System.Enum.IsDefined(typeof(ETipoOrdenacao), value))
                {
                    tipoOrdenacao = value;
                }
            }
        }
        private ETipoOrdenacaoAuditoria tipoOrdenacaoAuditoria;
        public ETipoOrdenacaoAuditoria TipoOrdenacaoAuditoria
        {
            get
            {
                return tipoOrdenacaoAuditoria;
            }
            set
            {
                if (System.Enum.IsDefined(typeof(ETipoOrdenacaoAuditoria), value))
                {
                    tipoOrdenacaoAuditoria = value;
                }
            }
        }
    }

    /// <summary>
    /// Echoes the saved filter with the codes of each identifier list.
    /// </summary>
    public class FiltroRetornoNET : FiltroNET
    {
        public List<string> CodigosClientes { get; set; } = new List<string>();
        public List<string> CodigosTransportadoras { get; set; } = new List<string>();
        public List<string> CodigosRepresentantes { get; set; } = new List<string>();
        public List<string> CodigosVendedores { get; set; } = new List<string>();
    }
}
