using VBToJavaConverter;

using System.Linq.Expressions;

namespace VBToJavaConverter
{
}
