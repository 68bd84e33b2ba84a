/// <summary>
/// An entry of a type's list in the type scope (Copyright_LorriVik_g4811._g4828). The present code
/// declares and copies that list but never adds to it or reads it, so an entry carries nothing.
/// </summary>
internal sealed class _g2718
{
}
