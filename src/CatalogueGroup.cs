using System.Collections.Generic;

/// <summary>
/// One group of assembly catalogues of the library registry.
/// </summary>
internal sealed class CatalogueGroup
{
	public readonly List<_g4614> Copyright_LorriVik_g261 = new List<_g4614>();
}
