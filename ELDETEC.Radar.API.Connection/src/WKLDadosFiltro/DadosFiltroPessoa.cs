/*
 * Person filter: 64-bit module flags, text fields to match and two byte-sized settings.
 */
using System;


namespace WKLDadosFiltro
{
    public class DadosFiltroPessoa
    {
        public UInt64 FlagModulo;
        public UInt32 CorIdentificacao;
        public UInt32 PonteiroUsuario;
        public string Nome;
        public string Apelido;
        public string Email;
        public Byte Situacao;
        public Byte ManterFiltroAtivo;
    }
}
