/// <summary>
/// Java stream, reader and writer kinds; None comes last, so InputStream is the default value.
/// </summary>
internal enum JavaStreamType
{
    InputStream,
    OutputStream,
    FileInputStream,
    FileOutputStream,
    ByteArrayInputStream,
    ByteArrayOutputStream,
    FileReader,
    FileWriter,
    InputStreamReader,
    OutputStreamWriter,
    None
}
