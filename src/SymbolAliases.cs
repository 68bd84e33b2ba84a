// Names the symbol-table files give to the symbol classes.
global using MethodSymbol = ConvertedMethod;
global using MethodDeclarationInfo_g = ConvertedMethod;
global using VariableSymbol = TypeDeclarationInfo_g;
global using ParameterSymbol = VBToJavaConverter.ConvertedParameter;
global using MethodParameter = VBToJavaConverter.ConvertedParameter;
global using _g4698 = DelegateSymbol;
global using _g4752 = VBToJavaConverter.ConvertedParameter;
global using MemberInfoItem = ElvaLin_g2961;
// The type info of an expression asks the user symbol table for the records of user types.
global using UserTypeRegistry = MemberSymbolTable;
global using UserTypeInfo = ModifierInfo;
