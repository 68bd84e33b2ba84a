/// <summary>
/// Two-valued tag separating OriginalCode from ConvertedCode; OriginalCode is the default value.
/// </summary>
internal enum CodeVersion
{
    OriginalCode,
    ConvertedCode
}
