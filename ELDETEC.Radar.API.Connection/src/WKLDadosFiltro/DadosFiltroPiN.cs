/*
 * Plain filter fields with no logic: unsigned 64-bit values, paired start and end fields for
 * several timestamps and dates, small numeric codes and flag bytes, three text fields and three
 * lists of user pointers.
 */
using System.Collections.Generic;

namespace WKLDadosFiltro
{
    public class DadosFiltroPiN
    {
        public ulong OcorrenciaOrigem;
        public ulong PosicaoInicial;
        public ulong PosicaoFinal;
        public ulong OrigemIntegracao;
        /// <summary>
        /// The Gravacao, Alteracao and Previsao bounds are signed 64-bit while the Movimentacao
        /// bounds below are unsigned 32-bit, so converting between them can truncate.
        /// </summary>
        public long DataHoraGravacaoInicial;
        public long DataHoraGravacaoFinal;
        public long DataHoraAlteracaoInicial;
        public long DataHoraAlteracaoFinal;
        public long DataHoraPrevisaoInicial;
        public long DataHoraPrevisaoFinal;
        public uint DataMovimentacaoInicial;
        public uint DataMovimentacaoFinal;
        public ushort Situacao;
        public ushort Gravidade;
        public ushort Visibilidade;
        public byte Status;
        public byte FlagsEmailPendenteEnvio;
        public byte FlagsEmailEnviar;
        public byte FlagsEmailEnviado;
        public byte MFA;
        public byte IgnorarUsuarioLogado;
        public string Assunto;
        public string Descricao;
        public string Hashtag;

        public List<uint> PonteiroUsuarioCriacao;
        public List<uint> PonteiroUsuarioAlteracao;
        public List<uint> PonteiroUsuarioDestinatario;

        // Construtor
        public DadosFiltroPiN() { }
    }
}
