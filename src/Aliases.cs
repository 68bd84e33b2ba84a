// Build A's names for present enums, joined here instead of renaming every call site.
global using _g444 = ConversionNoteKind;
global using Copyright_LorriVik_g2761 = ConversionCommentType;
global using _g1380 = JavaStreamType;
global using _g1198 = DotNetInterfaceKind;
global using Copyright_LorriVik_g406 = CollectionKind;
global using _g409 = PrimitiveTypeCode;
global using TypeUsage = _g787;
global using _g408 = MemberCategory;
// Names the symbol-table files give to the same classes and enums.
global using TypeSymbol = ModifierInfo;
global using _g4952 = IdentifierKind;
global using NameChangeKind = IdentifierKind;
global using TypeOfMember = IdentifierKind;
global using RenameKind = IdentifierKind;
global using TypeDeclaration = IdentifierKind;
global using SymbolSource = CodeOrigin;
global using SourceKind = CodeOrigin;
global using VariableKind = JavaStreamType;
global using ConversionType = JavaStreamType;
global using TypeFlags = JavaStreamType;
global using BlockKind = EnclosingBlockType;
global using BracketKind = BracketType;
global using OperatorKind = OperatorOverloadKind;
global using OperatorConversion = OperatorOverloadKind;
global using DotNetTypeKind = TypeKind;
global using BuiltInType = PrimitiveTypeCode;
global using ObjectType = JavaStreamType;
global using OperatorOverload = OperatorInfo;
global using ExtensionSource = ElvaLin_g2961;
global using IndexAccessKind = IndexedObjectKind;
global using LibraryTypeInfo = _g297;
// The block kind a ByRef temporary is inserted around (_g4650's _g4679, the text helpers' _g3062).
global using Copyright_LorriVik_g3061 = EnclosingBlockType;
global using _g3060 = OperatorPrecedence;
global using _g4710 = ExtensionMethods.HelperClassType;
global using ElvaLin_g631 = Copyright_LorriVik_g631;
