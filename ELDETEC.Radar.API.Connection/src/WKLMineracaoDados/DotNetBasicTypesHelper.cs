/// <summary>
/// Each method passes a native pointer to a Module1 routine and returns the resulting string.
/// </summary>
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
