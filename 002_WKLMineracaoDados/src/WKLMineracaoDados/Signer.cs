using ATL;

namespace WKLMineracaoDados
{
    public class CardBaseCLI
    {
        public uint TipoCard;
        public CardBaseCLI(TipoMineracao eTipoMineracao)
        {
            // Stored as the enum's raw number, so any TipoMineracao value, named or not, is kept
            // without checks.
            TipoCard = (uint)eTipoMineracao;
        }
    }
}

public class DotNetBasicTypesHelper
{
    public unsafe static string FromAtlStringPointer(NativeSlot* lpszVar)
    {
        return Module1.bqqh(lpszVar);
    }

    public unsafe static string FromStdStringPointer(NativeLayouts.NativeBlock32* lpszVar)
    {
        return Module1.brym(lpszVar);
    }
}
