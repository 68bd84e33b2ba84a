using VBToJavaConverter;


namespace VBToJavaConverter
{
}
