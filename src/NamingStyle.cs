using VBToJavaConverter;

using System.Collections.Generic; // for IEnumerable

internal enum NamingStyle
{
    /// <summary>Name may start with a lower-case letter and each new word starts with a capital letter.</summary>
    LowerCamelCase,
    /// <summary>Name starts with a capital letter and each new word starts with a capital letter.</summary>
    UpperCamelCase,
    /// <summary>Name consists of all lower-case words with underscores between them.</summary>
    SnakeCase,

    /// <summary>
    /// All-capital-letter names.
    /// </summary>
    AllCaps,

    /// <summary>
    /// No naming style applies.
    /// </summary>
    None
}
