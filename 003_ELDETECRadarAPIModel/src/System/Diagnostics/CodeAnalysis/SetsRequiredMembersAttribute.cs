namespace System.Diagnostics.CodeAnalysis;

/// <summary>
/// Indicates that a constructor sets all required members for the containing type.
/// </summary>
/// <remarks>
/// This attribute serves the purpose of helping the compiler enforce rules on initialization for required members.
/// </remarks>
[AttributeUsage(AttributeTargets.Constructor, AllowMultiple = false, Inherited = false)]
#if SYSTEM_PRIVATE_CORELIB
public
#else
internal
#endif
sealed class SetsRequiredMembersAttribute : Attribute;
