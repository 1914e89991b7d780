using System;
using System.Collections.Generic;

namespace ELDETEC.Radar.API.Model
{
    /// <summary>
    /// Classes referentes ao tipo de especialista
    /// </summary>
    public class MIKTipoEspecialista
    {
        /// <summary>
        /// Both values are plain ints with no range check.
        /// </summary>
        public int TipoEspecialista { get; set; }
        public int Codigo { get; set; }
        public string Nome { get; set; }
    }

    /// <summary>
    /// Classe referente especialista
    /// </summary>
    public class MIKEspecialista
    {
        /// <summary>
        /// Id is a string, unlike the numeric ids used elsewhere in these contracts.
        /// </summary>
        public string Id { get; set; }
        public int CodigoEmpresaWKBanco { get; set; }
        public MIKTipoEspecialista TipoEspecialista { get; set; }
        public MIKUsuario UsuarioCriador { get; set; }
        public List<MIKUsuario> UsuariosCompartilhados { get; set; }
        public string promptContextoEmpresa { get; set; }
        public string Instrucoes { get; set; }
        /// <summary>
        /// Dates travel as text here, while MIKEspecialistaFiltro uses DateTime? for the same
        /// fields.
        /// </summary>
        public string DataCriacao { get; set; } 
        public string DataUltimaMineracao { get; set; }
        public string DataUltimoUpload { get; set; }
    }

    /// <summary>
    /// Classe referente ao filtro da busca por especialistas
    /// </summary>
    public class MIKEspecialistaFiltro
    {
        /// <summary>
        /// In this filter, null lists and null dates can be sent; how each is applied is up to the
        /// receiver.
        /// </summary>
        public List<int> TiposEspecialistas { get; set; }    
        public List<int> PlataformasIds { get; set; }
        public List<int> UsuariosCriadoresIds { get; set; }
        /// <summary>
        /// Nullable, so null means the value was not supplied.
        /// </summary>
        public DateTime? DataUltimaMineracao { get; set; }
        public DateTime? DataUltimoUpload { get; set; }
    }

    /// <summary>
    /// Classe referente aos dados de personalização do MIK Especialista
    /// </summary>
    public class MIKEspecialistaPersonalizacao
    {        
        public string Nome { get; set; } 
        /// <summary>
        /// Value of EPlanoMIKEspecialista; a default instance carries that enum's zero value.
        /// </summary>
        public EPlanoMIKEspecialista Plano { get; set; }
        public int QuantidadeUsuarios  { get; set; }
        public int QuantidadeDiasRestantes { get; set; }
        /// <summary>
        /// Defaults to false, so permission must be set explicitly.
        /// </summary>
        public bool podeCriarEditarExcluirMik { get; set; } //Propriedade que indica se o usuario pode criar, deletar ou editar um Mik
    }

    /// <summary>
    /// Classe referente aos dados de ativação de trial
    /// </summary>
    public class MIKAtivacaoTrial
    {
        public int UsuarioRadarID { get; set; }
        public string Hostname { get; set; }
        public string IP { get; set; }
    }
}
