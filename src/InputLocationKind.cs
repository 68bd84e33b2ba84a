/// <summary>
/// Whether input comes from a sample or a file; SampleLocation is the default.
/// </summary>
internal enum InputLocationKind
{
    SampleLocation,
    FileLocation
}
