/*
 * Sequential struct that StructLayout fixes at 56 bytes, though it declares only one short field.
 */
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential, Size = 56)]
internal struct tagREG_CR_CONSULTA_TOKEN_ITAUPS
{
	private short cmlo;
}
