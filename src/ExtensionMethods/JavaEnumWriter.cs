/*
 * Emits Java source text for the methods and fields that let a Java enum act as a VB enum with
 * numeric values, appending it to a caller's StringBuilder after the enum constants. The
 * underlying VB type name is reduced to a Java primitive and its boxed wrapper. Without explicit
 * values the numbers are ordinals. With explicit values each constant's constructor stores its
 * number and registers itself in a shared map that forValue reads.
 */
#region Using Directives

using System.Collections.Generic;
using System.Text;

#endregion

namespace ExtensionMethods
{
    /// <summary>
    /// Writes the members a Java enum needs to stand for a VB enum: getValue() and forValue().
    /// Enums with explicit values keep them in a field and look them up in a lazily built map;
    /// others use the ordinal.
    /// </summary>
    internal static class JavaEnumWriter
    {
        /// <summary>
        /// Unsigned VB types map to the signed Java type of the same width; any name not listed
        /// falls back to "int".
        /// </summary>
        private static readonly Dictionary<string, string> PrimitiveNames = new Dictionary<string, string>
        {
            { "Byte", "byte" }, { "SByte", "byte" }, { "Short", "short" }, { "UShort", "short" }, { "Integer", "int" },
            { "UInteger", "int" }, { "Long", "long" }, { "ULong", "long" }
        };

        /// <summary>
        /// HashMap keys must be reference types, so the map is keyed by the boxed type; every
        /// primitive chosen above is a key here, so the lookup cannot miss.
        /// </summary>
        private static readonly Dictionary<string, string> WrapperNames = new Dictionary<string, string>
        {
            { "byte", "Byte" }, { "short", "Short" }, { "int", "Integer" }, { "long", "Long" }
        };

        /// <summary>
        /// Appends the members after the constants; closingLine is the enum's closing brace line,
        /// whose indentation the members are indented from.
        /// </summary>
        public static void AppendEnumBody(StringBuilder output, string closingLine, string enumName, string underlyingTypeName, bool hasExplicitValues, bool isFlags)
        {
            // Members sit one indentation unit deeper than the closing brace, and statements one
            // unit deeper still.
            string member = Copyright_LorriVik_g3781._g3804(closingLine) + Copyright_LorriVik_g3871._g3883;
            string body = member + Copyright_LorriVik_g3871._g3883;
            string typeName = underlyingTypeName;
            // Drops any namespace and turns CLR names into VB keywords, e.g. "System.Int32" gives
            // "Int32", then "Integer", then "int". An unlisted name such as "UInt32" ends up as
            // "int".
            int lastDot = typeName.LastIndexOf('.');
            if (lastDot > -1)
                typeName = typeName.Substring(lastDot + 1);
            if (typeName == "Int16")
                typeName = "Short";
            else if (typeName == "Int32")
                typeName = "Integer";
            else if (typeName == "Int64")
                typeName = "Long";
            string primitive = PrimitiveNames.TryGetValue(typeName, out string name) ? name : "int";
            string wrapper = WrapperNames[primitive];
            output.Append("\r\n");
            if (!hasExplicitValues)
            {
                // The value is the constant's position, so forValue(2) returns the third declared
                // constant.
                output.Append("\r\n" + member + "public " + primitive + " getValue()");
                output.Append("\r\n" + member + "{");
                output.Append("\r\n" + body + "return this.ordinal();");
                output.Append("\r\n" + member + "}");
                output.Append("\r\n");
                output.Append("\r\n" + member + "public static " + enumName + " forValue(" + primitive + " value)");
                output.Append("\r\n" + member + "{");
                output.Append("\r\n" + body + "return values()[value];");
                output.Append("\r\n" + member + "}");
                return;
            }
            // For "long" the field is "longValue".
            string field = primitive + "Value";
            string map = "java.util.HashMap<" + wrapper + ", " + enumName + ">";
            string inner = body + Copyright_LorriVik_g3871._g3883;
            string innermost = inner + Copyright_LorriVik_g3871._g3883;
            output.Append("\r\n" + member + "private " + primitive + " " + field + ";");
            output.Append("\r\n" + member + "private static " + map + " mappings;");
            output.Append("\r\n" + member + "private static " + map + " getMappings()");
            output.Append("\r\n" + member + "{");
            // Java rejects a direct reference to a static field from an enum constructor, and
            // constants are built before static fields are initialized. The map is therefore
            // created on first use inside getMappings, with a second null check under the class
            // lock so it is created only once.
            output.Append("\r\n" + body + "if (mappings == null)");
            output.Append("\r\n" + body + "{");
            output.Append("\r\n" + inner + "synchronized (" + enumName + ".class)");
            output.Append("\r\n" + inner + "{");
            output.Append("\r\n" + innermost + "if (mappings == null)");
            output.Append("\r\n" + innermost + "{");
            output.Append("\r\n" + innermost + Copyright_LorriVik_g3871._g3883 + "mappings = new " + map + "();");
            output.Append("\r\n" + innermost + "}");
            output.Append("\r\n" + inner + "}");
            output.Append("\r\n" + body + "}");
            output.Append("\r\n" + body + "return mappings;");
            output.Append("\r\n" + member + "}");
            output.Append("\r\n");
            // Constants written as "A(0x10)" call this constructor, which records the number and
            // registers the constant in the map.
            output.Append("\r\n" + member + "private " + enumName + "(" + primitive + " value)");
            output.Append("\r\n" + member + "{");
            output.Append("\r\n" + body + field + " = value;");
            output.Append("\r\n" + body + "getMappings().put(value, this);");
            output.Append("\r\n" + member + "}");
            output.Append("\r\n");
            output.Append("\r\n" + member + "public " + primitive + " getValue()");
            output.Append("\r\n" + member + "{");
            output.Append("\r\n" + body + "return " + field + ";");
            output.Append("\r\n" + member + "}");
            output.Append("\r\n");
            output.Append("\r\n" + member + "public static " + enumName + " forValue(" + primitive + " value)");
            output.Append("\r\n" + member + "{");
            // A value that no constant carries gives null from the map lookup.
            output.Append("\r\n" + body + "return getMappings().get(value);");
            output.Append("\r\n" + member + "}");
        }
    }
}
